// Stand-in for Sunny.UI's UIStyle: the colour theme names the forms and controls are given.
namespace Sunny.UI
{
    public enum UIStyle
    {
        Custom,
        Blue,
        Green,
        Orange,
        Red,
        Gray
    }
}
