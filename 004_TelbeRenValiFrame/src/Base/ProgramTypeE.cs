/*
 * Lists the kinds of program; Standard is its only member.
 */
namespace TelbeRen.ValiFrame.Base
{
    public enum ProgramTypeE
    {
        Standard
    }
}
