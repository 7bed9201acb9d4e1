using System.Runtime.InteropServices;



namespace WelraVan {
    #region Enums

    /// <summary>
    /// Several names share a value (SW_MAXIMIZE and SW_SHOWMAXIMIZED are both 3), so converting a
    /// value back to a name can give either.
    /// </summary>
    [Guid("1EC78543-A6C8-4F10-99BD-E3F19A79C6C3")]
    public enum EShowHelpWindowPos : int {
        SW_HIDE = 0,
        SW_MAXIMIZE = 3,
        SW_MINIMIZE = 6,
        SW_SHOW = 5,
        SW_SHOWMAXIMIZED = 3,
        SW_SHOWMINIMIZED = 2,
        SW_SHOWMINNOACTIVE = 7,
        SW_SHOWNA = 8,
        SW_SHOWNOACTIVATE = 4,
        SW_SHOWNORMAL = 1
    }

    /// <summary>
    /// HELP_CONTENTS/HELP_INDEX (3) and HELP_SETCONTENTS/HELP_SETINDEX (5) are aliases; ToString on
    /// these values returns only one of each pair.
    /// </summary>
    [Guid("03597DA5-4331-4D1C-BFC3-91A5E868BFFD")]
    public enum EShowHelpCommands : int {
        HELP_COMMAND = 258,
        HELP_CONTENTS = 3,
        HELP_CONTEXT = 1,
        HELP_CONTEXTPOPUP = 8,
        HELP_FORCEFILE = 9,
        HELP_HELPONHELP = 4,
        HELP_INDEX = 3,
        HELP_KEY = 257,
        HELP_MULTIKEY = 513,
        HELP_PARTIALKEY = 261,
        HELP_QUIT = 2,
        HELP_SETCONTENTS = 5,
        HELP_SETINDEX = 5,
        HELP_SETWINPOS = 515,
        HELP_FINDER = 11
    }

    #endregion

}
