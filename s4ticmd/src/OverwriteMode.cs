/*
 * Lists the choices for handling existing files; Default and Ask share the value zero.
 */
using Sims4.UserData;

namespace s4ticmd
{
    internal enum OverwriteMode
    {
        Default = 0,
        Ask = 0,
        Replace = 1,
        Skip = 2,
    }
}
