using System;
using System.Collections.Generic;
using System.Linq;

namespace WelraRix.App.Forms.Scheduler
{
    /// <summary>
    /// Reads a hire product's "HireGroup:" keyword, the list of items hired together under that
    /// product.
    /// </summary>
    public static class HireGroupHelper
    {
        private const string Prefix = "HireGroup:";

        /// <summary>
        /// Returns the item codes listed after "HireGroup:" in the keywords (comma or semicolon
        /// separated). Keywords that do not start with the prefix give the product's own code
        /// alone.
        /// </summary>
        public static List<string> ParseHireGroup(string keyWords, string prodCode)
        {
            if (keyWords == null || !keyWords.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase))
                return new List<string> { prodCode };
            return keyWords.Substring(Prefix.Length)
                .Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Trim())
                .Where(p => p.Length > 0)
                .ToList();
        }
    }
}
