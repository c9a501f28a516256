namespace pelmefen.TorroLor
{
    using System.Drawing;

    /// <summary>
    /// Settings for one row or column: size, cached pixel offset, colours, font, alignment and the
    /// enabled flag. Each Use* flag decides whether this level overrides the grid default.
    /// </summary>
    public class AxisProperties
    {
        // will be used for querying for an item's screen position
        private int _Offset;
        // how data should be aligned
        private HorizontalTextAlignment _hta;
        // length of an item in a rect unit
        private int _Length;
        // color of data
        private Color _ForeColor;
        // color of cell
        private Color _BackColor;
        // font to present data
        private Font _Font;
        // Is the row or column enable to select
        private bool _Enabled;

        private bool _UseLocalColors;

        private bool _UseLocalFont;

        private bool _UseLocalAlignment;

        public AxisProperties(int length)
        {
            // Alignment is not reset here, so it keeps its enum default until it is set.
            resetAllValues();

            Length = length;
            this.Font = SystemFonts.DefaultFont;
        }

        /// <summary>
        /// Reset values to their defaults
        /// </summary>
        private void resetAllValues()
        {
            ForeColor = SystemColors.WindowText;
            BackColor = SystemColors.Window;

            UseLocalColors = false;
            UseLocalFont = false;
            UseLocalAlignment = false;
            Enabled = true;
        }


        /// <summary>
        /// Length of item in global rect units
        /// </summary>
        public int Length
        {
            get
            {
                return _Length;
            }
            set
            {
                // No range check is done; a resize can set zero or a negative value, which hit
                // tests and drawing then use as they are.
                _Length = value;
            }
        }
        /// <summary>
        /// Color of cell text
        /// </summary>
        public System.Drawing.Color ForeColor
        {
            get
            {
                return _ForeColor;
            }
            set
            {
                _ForeColor = value;
            }
        }

        /// <summary>
        /// Color of cell
        /// </summary>
        public System.Drawing.Color BackColor
        {
            get
            {
                return _BackColor;
            }
            set
            {
                _BackColor = value;
            }

        }
        /// <summary>
        /// Which font should be used when painting
        /// </summary>
        public System.Drawing.Font Font
        {
            get
            {
                return _Font;
            }
            set
            {
                // The font is kept by reference, not copied.
                _Font = value;
            }
        }


        /// <summary>
        /// Is a row/col disabled to select?
        /// </summary>
        public bool Enabled
        {
            get
            {
                return _Enabled;
            }
            set
            {
                // A disabled row or column is drawn with the disabled colour and cannot be edited.
                _Enabled = value;
            }
        }

        public bool UseLocalColors
        {
            get
            {
                return _UseLocalColors;
            }
            set
            {
                _UseLocalColors = value;
            }
        }

        public bool UseLocalFont
        {
            get
            {
                return _UseLocalFont;
            }
            set
            {
                _UseLocalFont = value;
            }
        }

        public bool UseLocalAlignment
        {
            get
            {
                return _UseLocalAlignment;
            }
            set
            {
                _UseLocalAlignment = value;
            }
        }

        /// <summary>
        /// Very internal method. It's possibley useful when a cells order will be widely customized
        /// </summary>
        public int Offset
        {
            set
            {
                // Set by ComputeCellOffsetTable as the sum of the lengths before this entry. For
                // example, lengths 30, 40 and 50 give offsets 0, 30 and 70. It goes stale whenever
                // Length changes until that method runs again.
                _Offset = value;
            }
            get
            {
                return _Offset;
            }
        }

        /// <summary>
        /// How data should be aligned
        /// </summary>
        public HorizontalTextAlignment HorizontalTextAlignment
        {
            set
            {
                _hta = value;
                // Setting an alignment turns on the local override as well; colours and font need
                // their flags set separately.
                UseLocalAlignment = true;
            }
            get
            {
                return (_hta);
            }
        }
    }
}
