// Stand-in for the maker's UI kit SysFramework (namespace SysFramework.Tools): the choice of
// buttons and the icon of an alert box. The code writes several spellings of the same choice or
// icon; each spelling is a member here, and spellings of one meaning share one value.
namespace SysFramework.Tools
{
    /// <summary>
    /// Buttons of an alert box.
    /// </summary>
    public enum Choice
    {
        OK = 0,
        Ok = OK,
        ok = OK,
        YesNo = 1
    }

    /// <summary>
    /// Icon of an alert box.
    /// </summary>
    public enum IconType
    {
        Information = 0,
        Info = Information,
        Question = 1,
        Error = 2,
        ERROR = Error,
        Critical = 3,
        stop = 4,
        Warning = 5,
        WARNING = Warning,
        Exc = 6,
        Confuse = 7
    }
}
