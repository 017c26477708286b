/*
 * Pairs an arbitrary parameter object with a Window in two public fields.
 */
using Avalonia.Controls;

namespace Models.Classes
{
    public class FormParameter
    {
        public object Parameter;
        public Window Window;
    }
}
