// Stand-in for System.Windows.Forms.NumericUpDown under Mono, compiled in only where the build is
// not on Windows (see src/DigitalMultimeter.csproj). Mono's control docks its text box over its
// spin buttons, so a right-aligned number is hidden under them; this one is Mono's own control with
// the text box laid out beside the buttons. It is internal so that a test's NumericUpDown stays
// System.Windows.Forms'.
extern alias mono_forms;

using System.Linq;

namespace System.Windows.Forms
{
    internal class NumericUpDown : mono_forms::System.Windows.Forms.NumericUpDown
    {
        public NumericUpDown()
        {
            // Docking lays the children out from the last to the first, so the text box, which fills
            // what the spin buttons leave, is moved to the first place.
            Controls.Cast<Control>().First(c => c.Dock == DockStyle.Fill).BringToFront();
        }
    }
}
