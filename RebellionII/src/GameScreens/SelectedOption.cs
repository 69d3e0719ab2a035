/*
 * Four named options, New, Load, Option and Exit, numbered 0 to 3.
 */
namespace RebellionII.GameScreens
{
    enum SelectedOption
    {
        New,
        Load,
        Option,
        Exit
    }
}
