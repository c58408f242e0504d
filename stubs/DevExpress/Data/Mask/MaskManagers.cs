// Stand-in for DevExpress.Data.Mask (not served here): the mask manager types that mask settings name; the
// editors read the kind of mask from the type given.
namespace DevExpress.Data.Mask
{
    public class MaskManager
    {
    }

    public class DateTimeMaskManager : MaskManager
    {
    }

    public class NumericMaskManager : MaskManager
    {
    }

    public class RegExpMaskManager : MaskManager
    {
    }
}
