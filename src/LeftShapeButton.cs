using System.Windows.Forms;

namespace ElreNor
{
    /// <summary>
    /// Button embedded in LeftPolygon and RightPolygon, whose mouse events drive their colour.
    /// </summary>
    public class LeftShapeButton : Button
    {
        private State _state = State.MouseLeave;

        /// <summary>
        /// State the designer gives the button.
        /// </summary>
        public State LeftShapeButtonState
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
            }
        }
    }
}
