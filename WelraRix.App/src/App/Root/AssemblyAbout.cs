/*
 * Builds an AboutInfo from an assembly's name and version, the application's product version and a
 * build time. The build time is read from the file's PE/COFF header by following the header
 * pointer and marshalling the header bytes into a struct. When the file is not on disk, a fixed
 * fallback date is returned instead.
 */
using System;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace WelraRix.App.Root
{
    public class AssemblyAbout
    {

        public AboutInfo Info(Assembly assem)
        {
            var info = new AboutInfo()
            {
                AssemblyBuildDate = GetBuildDateTime(assem),
                AssemblyProductVersion = Application.ProductVersion,
                AssemblyName = assem.GetName().Name.ToString(),
                AssemblyFullName = assem.GetName().FullName.ToString(),
                AssemblyVersion = assem.GetName().Version.ToString()

            };

            return info;

        }
        /// <summary>
        /// Gets the build date and time (by reading the COFF header)
        /// </summary>
        /// <param name="assembly"></param>
        /// <returns></returns>
        private DateTime GetBuildDateTime(Assembly assembly)
        {
            if (File.Exists(assembly.Location))
            {
                // The header struct is 20 bytes. Max keeps the buffer at least 4 bytes so it can
                // also hold the offset that is read first.
                var buffer = new byte[Math.Max(Marshal.SizeOf(typeof(_IMAGE_FILE_HEADER)), 4)];
                using (var fileStream = new FileStream(assembly.Location, FileMode.Open, FileAccess.Read))
                {
                    // Reads the 4-byte header pointer stored at 0x3C and jumps to it, then skips
                    // the 4-byte signature and reads the header itself.
                    fileStream.Position = 0x3C;
                    fileStream.Read(buffer, 0, 4);
                    fileStream.Position = BitConverter.ToUInt32(buffer, 0); // COFF header offset
                    fileStream.Read(buffer, 0, 4); // "PE\0\0"
                    fileStream.Read(buffer, 0, buffer.Length);
                }
                // Pinning holds the buffer at a fixed address while PtrToStructure copies from it.
                // The handle is freed in finally even if that copy throws.
                var pinnedBuffer = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                try
                {
                    var coffHeader = (_IMAGE_FILE_HEADER)Marshal.PtrToStructure(
                     pinnedBuffer.AddrOfPinnedObject(), typeof(_IMAGE_FILE_HEADER));

                    // TimeDateStamp counts seconds from the Unix epoch, so a stamp of 86400 gives
                    // one day past it. The result is then converted with the current time zone.
                    return TimeZone.CurrentTimeZone.ToLocalTime(
                     new DateTime(1970, 1, 1) + new TimeSpan(coffHeader.TimeDateStamp * TimeSpan.TicksPerSecond));
                }
                finally
                {
                    pinnedBuffer.Free();
                }
            }
            else
            {
                return new DateTime(2000, 1, 1, 0, 0, 0);

            }

        }

        /// <summary>
        /// Field order and widths must match the on-disk header. The private fields are never read,
        /// but they place TimeDateStamp at byte offset 4.
        /// </summary>
        private struct _IMAGE_FILE_HEADER
        {
            private UInt16 Machine;
            private UInt16 NumberOfSections;
            public UInt32 TimeDateStamp;
            private UInt32 PointerToSymbolTable;
            private UInt32 NumberOfSymbols;
            private UInt16 SizeOfOptionalHeader;
            private UInt16 Characteristics;
        }

    }
}
