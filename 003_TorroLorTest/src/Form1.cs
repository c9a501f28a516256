/*
 * Side panels let the user edit a TorroLor grid: its row and column counts, and the enabled state,
 * colours, alignment and kind of the selected cells, rows and columns. Grid selection and data
 * events pull the current cell, row and column values into the panel controls. Control events push
 * values back over the grid's SelectedRect and then repaint. Each rectangle pass covers columns X
 * to X+Width-1 and rows Y to Y+Height-1, using the grid indexer as [column, row]. Row 0 and column
 * 0 carry 1-based numbers that are rewritten whenever a count changes, and colour panels act as
 * swatches through changeColor.
 */
using pelmefen.TorroLor;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorroLorTest {
    public class Form1 : Form {
        private System.ComponentModel.IContainer components;

        private pelmefen.Controls.Bevel bevelTopControl;

        private Label label1;

        /// <summary>
        /// Shows the Data of the selected cell as text. It is filled from the grid, and nothing
        /// here reads it back.
        /// </summary>
        private TextBox selectedTextBox;

        private pelmefen.Controls.CategoryPanels categoryPanels1;

        /// <summary>
        /// The grid being edited. The designer gives it one fixed row and one fixed column, which
        /// UpdateHeaderValues fills with numbers. Its indexer takes the column first, then the row.
        /// </summary>
        private pelmefen.TorroLor.TorroLor torroLor1;

        private pelmefen.Controls.FloatPanel globalParametersFloatPanel;

        private Label label3;

        /// <summary>
        /// Hold the row and column counts as text. They reach the grid only when the box loses
        /// focus.
        /// </summary>
        private TextBox rowsNumberTextBox;

        private TextBox columnsNumberTextBox;

        private Label label2;

        private pelmefen.Controls.FloatPanel cellPropertiesFloatPanel;

        private pelmefen.Controls.FloatDesignPanel FloatPanel;

        private pelmefen.Controls.FloatPanel floatPanel2;

        private CheckBox enabledCheckBox;

        private Label label4;

        /// <summary>
        /// Colour swatches. Their BackColor is both what the user sees and the value the click
        /// handlers copy into the grid after changeColor.
        /// </summary>
        private Panel cellColorPanel;

        private Panel cellBackPanel;

        private Label label5;

        private Button resetButton;

        private Button alignCenterButton;

        private Button alignRightButton;

        private Button alignLeftButton;

        private pelmefen.Controls.FloatPanel rowPropertiesFloatPanel;

        private Button rowAlignCenterButton;

        private Button rowAlignRightButton;

        private Button rowAlignLeftButton;

        private Button resetRowPropertiesButton;

        private Panel rowBackgroundColorPanel;

        private Label label6;

        private Panel rowForegroundColorPanel;

        private Label label7;

        private CheckBox rowEnabledCheckBox;

        private pelmefen.Controls.FloatPanel colPropertiesFloatPanel;

        private Button colAlignCenterButton;

        private Button colAlignRightButton;

        private Button colAlignLeftButton;

        private Button resetColPropertiesButton;

        private Panel colBackgroundColorPanel;

        private Label label8;

        private Panel colForegroundColorPanel;

        private Label label9;

        private CheckBox colEnabledCheckBox;

        /// <summary>
        /// Items are the CellKind names added in the constructor, and the drop-down list style
        /// keeps Text to one of them.
        /// </summary>
        private ComboBox cellKindComboBox;

        private Label label10;

        /// <summary>
        /// Enabled only while the selected cell's Kind is Image.
        /// </summary>
        private Button setImageButton;

        /// <summary>
        /// InitializeComponent has to run first, since every later line reads torroLor1 or the text
        /// boxes it creates. The count boxes are seeded from the designer counts (10 columns, 30
        /// rows). The header column is then centred and the header row right-aligned before the
        /// numbers are written.
        /// </summary>
        public Form1() {
            this.InitializeComponent();

            this.rowsNumberTextBox.Text = this.torroLor1.RowCount.ToString();
            this.columnsNumberTextBox.Text = this.torroLor1.ColCount.ToString();

            this.torroLor1.ColumnProperty[0].HorizontalTextAlignment = HorizontalTextAlignment.Center;
            this.torroLor1.RowProperty[0].HorizontalTextAlignment = HorizontalTextAlignment.Right;

            this.UpdateHeaderValues();

            // The names added here are parsed back by cellKindComboBox_SelectedIndexChanged, so
            // the list must stay in step with CellKind.
            this.cellKindComboBox.Items.AddRange(Enum.GetNames(typeof(CellKind)));
        }

        /// <summary>
        /// Numbers the fixed row and column from 1. With 30 rows, column 0 gets "1" to "30" down
        /// its cells; cell [0,0] is written by both loops and ends as "1". It is called again after
        /// every count change so new rows or columns get labels.
        /// </summary>
        private void UpdateHeaderValues() {
            for (int r = 0; r < this.torroLor1.RowCount; r++) {
                this.torroLor1[0, r].Data = (r + 1).ToString();
            }

            for (int c = 0; c < this.torroLor1.ColCount; c++) {
                this.torroLor1[c, 0].Data = (c + 1).ToString();
            }

            this.torroLor1.Repaint();
        }

        /// <summary>
        /// Walks the selection rectangle as half-open ranges: X=2, Width=2, Y=3, Height=1 touches
        /// cells [2,3] and [3,3]. A rectangle with zero width or height touches nothing but still
        /// repaints.
        /// </summary>
        private void cellSetTextAlignment(HorizontalTextAlignment alignment) {
            for (int c = this.torroLor1.SelectedRect.X; c < this.torroLor1.SelectedRect.X + this.torroLor1.SelectedRect.Width; c++) {
                for (int r = this.torroLor1.SelectedRect.Y; r < this.torroLor1.SelectedRect.Y + this.torroLor1.SelectedRect.Height; r++) {
                    this.torroLor1[c, r].HorizontalTextAlignment = alignment;
                    // Setting the alignment turns UseLocalAlignment on as well; it is set here too,
                    // as the row and column passes do.
                    this.torroLor1[c, r].UseLocalAlignment = true;
                }
            }

            this.torroLor1.Repaint();
        }

        /// <summary>
        /// Same pass as cellSetTextAlignment, but on the RowProperty entries for rows Y to
        /// Y+Height-1 of the selection. The selected columns play no part here.
        /// </summary>
        private void rowSetTextAlignment(HorizontalTextAlignment alignment) {
            for (int r = this.torroLor1.SelectedRect.Y; r < this.torroLor1.SelectedRect.Y + this.torroLor1.SelectedRect.Height; r++) {
                this.torroLor1.RowProperty[r].HorizontalTextAlignment = alignment;
                this.torroLor1.RowProperty[r].UseLocalAlignment = true;
            }

            this.torroLor1.Repaint();
        }

        /// <summary>
        /// Column counterpart of rowSetTextAlignment, covering columns X to X+Width-1 of the
        /// selection.
        /// </summary>
        private void colSetTextAlignment(HorizontalTextAlignment alignment) {
            for (int c = this.torroLor1.SelectedRect.X; c < this.torroLor1.SelectedRect.X + this.torroLor1.SelectedRect.Width; c++) {
                this.torroLor1.ColumnProperty[c].HorizontalTextAlignment = alignment;
                this.torroLor1.ColumnProperty[c].UseLocalAlignment = true;
            }

            this.torroLor1.Repaint();
        }

        /// <summary>
        /// Data edits in the grid refresh the side panels exactly as a new selection does.
        /// </summary>
        private void torroLor1_GridSelectedDataChanged(object sender, EventArgs e) {
            this.torroLor1_GridSelectedItemChanged(sender, e);
        }

        /// <summary>
        /// Copies the selected cell's values, and the properties of its row and column, into the
        /// side panels. Assigning Checked raises CheckedChanged when the value differs, so the
        /// three enabled handlers below run and write that value across the current selection.
        /// </summary>
        private void torroLor1_GridSelectedItemChanged(object sender, EventArgs e) {
            this.selectedTextBox.Text = this.torroLor1[this.torroLor1.SelectedCell.X,
                this.torroLor1.SelectedCell.Y].Data.ToString();

            this.enabledCheckBox.Checked = this.torroLor1[this.torroLor1.SelectedCell.X,
                this.torroLor1.SelectedCell.Y].Enabled;
            this.cellColorPanel.BackColor = this.torroLor1[this.torroLor1.SelectedCell.X,
                this.torroLor1.SelectedCell.Y].ForeColor;
            this.cellBackPanel.BackColor = this.torroLor1[this.torroLor1.SelectedCell.X,
                this.torroLor1.SelectedCell.Y].BackColor;

            this.rowEnabledCheckBox.Checked = this.torroLor1.RowProperty[this.torroLor1.SelectedCell.Y].Enabled;
            this.rowForegroundColorPanel.BackColor = this.torroLor1.RowProperty[this.torroLor1.SelectedCell.Y].ForeColor;
            this.rowBackgroundColorPanel.BackColor = this.torroLor1.RowProperty[this.torroLor1.SelectedCell.Y].BackColor;

            this.colEnabledCheckBox.Checked = this.torroLor1.ColumnProperty[this.torroLor1.SelectedCell.X].Enabled;
            this.colForegroundColorPanel.BackColor = this.torroLor1.ColumnProperty[this.torroLor1.SelectedCell.X].ForeColor;
            this.colBackgroundColorPanel.BackColor = this.torroLor1.ColumnProperty[this.torroLor1.SelectedCell.X].BackColor;

            // Set image is offered only for image cells. setImageButton_Click still checks the
            // kind of each selected cell on its own.
            this.setImageButton.Enabled = this.torroLor1[this.torroLor1.SelectedCell.X,
                this.torroLor1.SelectedCell.Y].Kind == CellKind.Image;

            this.torroLor1.Repaint();
        }

        /// <summary>
        /// Applied on focus loss, not per keystroke. Text that is not an int leaves the grid and
        /// header labels untouched, and the box keeps what was typed. "12" sets ColCount to 12 and
        /// relabels the headers 1 to 12.
        /// </summary>
        private void columnsNumberTextBox_Leave(object sender, EventArgs e) {
            int count;

            if (!Int32.TryParse(((TextBox)sender).Text, out count)) {
                return;
            }

            this.torroLor1.ColCount = count;
            this.UpdateHeaderValues();
        }

        /// <summary>
        /// Row counterpart of columnsNumberTextBox_Leave, setting RowCount and relabelling the
        /// header column.
        /// </summary>
        private void rowsNumberTextBox_Leave(object sender, EventArgs e) {
            int count;

            if (!Int32.TryParse(((TextBox)sender).Text, out count)) {
                return;
            }

            this.torroLor1.RowCount = count;
            this.UpdateHeaderValues();
        }

        /// <summary>
        /// Writes the checkbox state to every cell of the selection, including when the change
        /// comes from torroLor1_GridSelectedItemChanged reloading the box.
        /// </summary>
        private void enabledCheckBox_CheckedChanged(object sender, EventArgs e) {
            for (int c = this.torroLor1.SelectedRect.X; c < this.torroLor1.SelectedRect.X + this.torroLor1.SelectedRect.Width; c++) {
                for (int r = this.torroLor1.SelectedRect.Y; r < this.torroLor1.SelectedRect.Y + this.torroLor1.SelectedRect.Height; r++) {
                    this.torroLor1[c, r].Enabled = this.enabledCheckBox.Checked;
                }
            }

            this.torroLor1.Repaint();
        }

        /// <summary>
        /// Opens a colour dialog seeded with the panel's current colour. On cancel it returns false
        /// and leaves the panel as it was. On OK it stores the choice in the panel's BackColor,
        /// which callers then read back from the sender. The sender must be a Panel or the cast
        /// throws.
        /// </summary>
        private bool changeColor(object panel) {
            ColorDialog cd = new ColorDialog();

            cd.Color = ((Panel)panel).BackColor;

            if (cd.ShowDialog() != DialogResult.OK) {
                return false;
            }

            ((Panel)panel).BackColor = cd.Color;

            return true;
        }

        /// <summary>
        /// Runs only when a colour was chosen. Each selected cell gets the new ForeColor with
        /// UseLocalColors raised, and resetButton_Click lowers the flag again.
        /// </summary>
        private void cellColorPanel_Click(object sender, EventArgs e) {
            if (!this.changeColor(sender)) {
                return;
            }

            for (int c = this.torroLor1.SelectedRect.X; c < this.torroLor1.SelectedRect.X + this.torroLor1.SelectedRect.Width; c++) {
                for (int r = this.torroLor1.SelectedRect.Y; r < this.torroLor1.SelectedRect.Y + this.torroLor1.SelectedRect.Height; r++) {
                    this.torroLor1[c, r].ForeColor = ((Panel)sender).BackColor;
                    this.torroLor1[c, r].UseLocalColors = true;
                }
            }

            this.torroLor1.Repaint();
        }

        /// <summary>
        /// Background counterpart of cellColorPanel_Click, writing BackColor and raising the same
        /// flag.
        /// </summary>
        private void cellBackPanel_Click(object sender, EventArgs e) {
            if (!this.changeColor(sender)) {
                return;
            }

            for (int c = this.torroLor1.SelectedRect.X; c < this.torroLor1.SelectedRect.X + this.torroLor1.SelectedRect.Width; c++) {
                for (int r = this.torroLor1.SelectedRect.Y; r < this.torroLor1.SelectedRect.Y + this.torroLor1.SelectedRect.Height; r++) {
                    this.torroLor1[c, r].BackColor = ((Panel)sender).BackColor;
                    this.torroLor1[c, r].UseLocalColors = true;
                }
            }

            this.torroLor1.Repaint();
        }

        /// <summary>
        /// Lowers the three local flags and re-enables each selected cell. The stored colours and
        /// alignment values are not overwritten; only the flags are cleared.
        /// </summary>
        private void resetButton_Click(object sender, EventArgs e) {
            for (int c = this.torroLor1.SelectedRect.X; c < this.torroLor1.SelectedRect.X + this.torroLor1.SelectedRect.Width; c++) {
                for (int r = this.torroLor1.SelectedRect.Y; r < this.torroLor1.SelectedRect.Y + this.torroLor1.SelectedRect.Height; r++) {
                    this.torroLor1[c, r].UseLocalColors = false;
                    this.torroLor1[c, r].UseLocalFont = false;
                    this.torroLor1[c, r].UseLocalAlignment = false;
                    this.torroLor1[c, r].Enabled = true;
                }
            }
        }

        private void alignLeftButton_Click(object sender, EventArgs e) {
            this.cellSetTextAlignment(HorizontalTextAlignment.Left);
        }

        private void alignCenterButton_Click(object sender, EventArgs e) {
            this.cellSetTextAlignment(HorizontalTextAlignment.Center);
        }

        private void alignRightButton_Click(object sender, EventArgs e) {
            this.cellSetTextAlignment(HorizontalTextAlignment.Right);
        }

        /// <summary>
        /// Enum.Parse with ignoreCase true turns the combo text back into a CellKind. It is parsed
        /// once per cell, and every cell of the selection gets the same kind.
        /// </summary>
        private void cellKindComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            for (int c = this.torroLor1.SelectedRect.X; c < this.torroLor1.SelectedRect.X + this.torroLor1.SelectedRect.Width; c++) {
                for (int r = this.torroLor1.SelectedRect.Y; r < this.torroLor1.SelectedRect.Y + this.torroLor1.SelectedRect.Height; r++) {
                    this.torroLor1[c, r].Kind = (CellKind)Enum.Parse(typeof(CellKind), this.cellKindComboBox.Text, true);
                }
            }
        }

        /// <summary>
        /// Loads one Image and hands the same object to every selected cell whose Kind is Image;
        /// cells of other kinds are skipped. If no cell took it, the image is disposed at once;
        /// otherwise it stays alive as those cells' Data. Cancelling the dialog loads nothing.
        /// </summary>
        private void setImageButton_Click(object sender, EventArgs e) {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = "Image files|*.bmp;*.png|All files|*.*";

            if (openFileDialog.ShowDialog() != DialogResult.OK) {
                return;
            }

            Image image = Image.FromFile(openFileDialog.FileName);
            bool imageUsed = false;

            for (int c = this.torroLor1.SelectedRect.X; c < this.torroLor1.SelectedRect.X + this.torroLor1.SelectedRect.Width; c++) {
                for (int r = this.torroLor1.SelectedRect.Y; r < this.torroLor1.SelectedRect.Y + this.torroLor1.SelectedRect.Height; r++) {
                    if (this.torroLor1[c, r].Kind == CellKind.Image) {
                        this.torroLor1[c, r].Data = image;
                        imageUsed = true;
                    }
                    // Invalidate runs for each cell visited, whether or not that cell changed.
                    this.torroLor1.Invalidate();
                }
            }
            if (!imageUsed) {
                image.Dispose();
            }
        }

        /// <summary>
        /// Sets Enabled on each selected row's RowProperty. It also runs when a selection change
        /// reloads the checkbox.
        /// </summary>
        private void rowEnabledCheckBox_CheckedChanged(object sender, EventArgs e) {
            for (int r = this.torroLor1.SelectedRect.Y; r < this.torroLor1.SelectedRect.Y + this.torroLor1.SelectedRect.Height; r++) {
                this.torroLor1.RowProperty[r].Enabled = this.rowEnabledCheckBox.Checked;
            }
        }

        private void rowAlignLeftButton_Click(object sender, EventArgs e) {
            this.rowSetTextAlignment(HorizontalTextAlignment.Left);
        }

        private void rowAlignCenterButton_Click(object sender, EventArgs e) {
            this.rowSetTextAlignment(HorizontalTextAlignment.Center);
        }

        private void rowAlignRightButton_Click(object sender, EventArgs e) {
            this.rowSetTextAlignment(HorizontalTextAlignment.Right);
        }

        /// <summary>
        /// Sets the foreground colour of each selected row with UseLocalColors raised, and
        /// resetRowPropertiesButton_Click lowers the flag.
        /// </summary>
        private void rowForegroundColorPanel_Click(object sender, EventArgs e) {
            if (!this.changeColor(sender)) {
                return;
            }

            for (int r = this.torroLor1.SelectedRect.Y; r < this.torroLor1.SelectedRect.Y + this.torroLor1.SelectedRect.Height; r++) {
                this.torroLor1.RowProperty[r].ForeColor = ((Panel)sender).BackColor;
                this.torroLor1.RowProperty[r].UseLocalColors = true;
            }

            this.torroLor1.Repaint();
        }

        /// <summary>
        /// Background counterpart of rowForegroundColorPanel_Click.
        /// </summary>
        private void rowBackgroundColorPanel_Click(object sender, EventArgs e) {
            if (!this.changeColor(sender)) {
                return;
            }

            for (int r = this.torroLor1.SelectedRect.Y; r < this.torroLor1.SelectedRect.Y + this.torroLor1.SelectedRect.Height; r++) {
                this.torroLor1.RowProperty[r].BackColor = ((Panel)sender).BackColor;
                this.torroLor1.RowProperty[r].UseLocalColors = true;
            }

            this.torroLor1.Repaint();
        }

        /// <summary>
        /// Row counterpart of resetButton_Click, acting on RowProperty entries for rows Y to
        /// Y+Height-1.
        /// </summary>
        private void resetRowPropertiesButton_Click(object sender, EventArgs e) {
            for (int r = this.torroLor1.SelectedRect.Y; r < this.torroLor1.SelectedRect.Y + this.torroLor1.SelectedRect.Height; r++) {
                this.torroLor1.RowProperty[r].UseLocalColors = false;
                this.torroLor1.RowProperty[r].UseLocalFont = false;
                this.torroLor1.RowProperty[r].UseLocalAlignment = false;
                this.torroLor1.RowProperty[r].Enabled = true;
            }
        }

        /// <summary>
        /// Puts the selected columns back on their inherited colour, font and alignment, and
        /// enables them again.
        /// </summary>
        private void resetColPropertiesButton_Click(object sender, EventArgs e) {
            for (int c = this.torroLor1.SelectedRect.X; c < this.torroLor1.SelectedRect.X + this.torroLor1.SelectedRect.Width; c++) {
                this.torroLor1.ColumnProperty[c].UseLocalColors = false;
                this.torroLor1.ColumnProperty[c].UseLocalFont = false;
                this.torroLor1.ColumnProperty[c].UseLocalAlignment = false;
                this.torroLor1.ColumnProperty[c].Enabled = true;
            }
        }

        /// <summary>
        /// Column counterpart of rowEnabledCheckBox_CheckedChanged, over columns X to X+Width-1. It
        /// also runs when a selection change reloads the checkbox.
        /// </summary>
        private void colEnabledCheckBox_CheckedChanged(object sender, EventArgs e) {
            for (int c = this.torroLor1.SelectedRect.X; c < this.torroLor1.SelectedRect.X + this.torroLor1.SelectedRect.Width; c++) {
                this.torroLor1.ColumnProperty[c].Enabled = this.colEnabledCheckBox.Checked;
            }
        }

        private void colAlignLeftButton_Click(object sender, EventArgs e) {
            this.colSetTextAlignment(HorizontalTextAlignment.Left);
        }

        private void colAlignCenterButton_Click(object sender, EventArgs e) {
            this.colSetTextAlignment(HorizontalTextAlignment.Center);
        }

        private void colAlignRightButton_Click(object sender, EventArgs e) {
            this.colSetTextAlignment(HorizontalTextAlignment.Right);
        }

        /// <summary>
        /// Sets the foreground colour of each selected column with UseLocalColors raised, and
        /// resetColPropertiesButton_Click lowers the flag.
        /// </summary>
        private void colForegroundColorPanel_Click(object sender, EventArgs e) {
            if (!this.changeColor(sender)) {
                return;
            }

            for (int c = this.torroLor1.SelectedRect.X; c < this.torroLor1.SelectedRect.X + this.torroLor1.SelectedRect.Width; c++) {
                this.torroLor1.ColumnProperty[c].ForeColor = ((Panel)sender).BackColor;
                this.torroLor1.ColumnProperty[c].UseLocalColors = true;
            }

            this.torroLor1.Repaint();
        }

        /// <summary>
        /// Background counterpart of colForegroundColorPanel_Click.
        /// </summary>
        private void colBackgroundColorPanel_Click(object sender, EventArgs e) {
            if (!this.changeColor(sender)) {
                return;
            }

            for (int c = this.torroLor1.SelectedRect.X; c < this.torroLor1.SelectedRect.X + this.torroLor1.SelectedRect.Width; c++) {
                this.torroLor1.ColumnProperty[c].BackColor = ((Panel)sender).BackColor;
                this.torroLor1.ColumnProperty[c].UseLocalColors = true;
            }

            this.torroLor1.Repaint();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            pelmefen.TorroLor.GridBehavior gridBehaviorDesign1 = new pelmefen.TorroLor.GridBehavior();
            pelmefen.TorroLor.GridDecoration gridDecorationDesign1 = new pelmefen.TorroLor.GridDecoration();
            this.label1 = new System.Windows.Forms.Label();
            this.selectedTextBox = new System.Windows.Forms.TextBox();
            this.bevelTopControl = new pelmefen.Controls.Bevel();
            this.categoryPanels1 = new pelmefen.Controls.CategoryPanels();
            this.colPropertiesFloatPanel = new pelmefen.Controls.FloatPanel();
            this.colAlignCenterButton = new System.Windows.Forms.Button();
            this.colAlignRightButton = new System.Windows.Forms.Button();
            this.colAlignLeftButton = new System.Windows.Forms.Button();
            this.resetColPropertiesButton = new System.Windows.Forms.Button();
            this.colBackgroundColorPanel = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.colForegroundColorPanel = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.colEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.rowPropertiesFloatPanel = new pelmefen.Controls.FloatPanel();
            this.rowAlignCenterButton = new System.Windows.Forms.Button();
            this.rowAlignRightButton = new System.Windows.Forms.Button();
            this.rowAlignLeftButton = new System.Windows.Forms.Button();
            this.resetRowPropertiesButton = new System.Windows.Forms.Button();
            this.rowBackgroundColorPanel = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.rowForegroundColorPanel = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.rowEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.cellPropertiesFloatPanel = new pelmefen.Controls.FloatPanel();
            this.setImageButton = new System.Windows.Forms.Button();
            this.cellKindComboBox = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.alignCenterButton = new System.Windows.Forms.Button();
            this.alignRightButton = new System.Windows.Forms.Button();
            this.alignLeftButton = new System.Windows.Forms.Button();
            this.resetButton = new System.Windows.Forms.Button();
            this.cellBackPanel = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.cellColorPanel = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.enabledCheckBox = new System.Windows.Forms.CheckBox();
            this.globalParametersFloatPanel = new pelmefen.Controls.FloatPanel();
            this.columnsNumberTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rowsNumberTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.FloatPanel = new pelmefen.Controls.FloatDesignPanel();
            this.floatPanel2 = new pelmefen.Controls.FloatPanel();
            this.torroLor1 = new pelmefen.TorroLor.TorroLor();
            this.categoryPanels1.SuspendLayout();
            this.colPropertiesFloatPanel.ControlsPanel.SuspendLayout();
            this.colPropertiesFloatPanel.SuspendLayout();
            this.rowPropertiesFloatPanel.ControlsPanel.SuspendLayout();
            this.rowPropertiesFloatPanel.SuspendLayout();
            this.cellPropertiesFloatPanel.ControlsPanel.SuspendLayout();
            this.cellPropertiesFloatPanel.SuspendLayout();
            this.globalParametersFloatPanel.ControlsPanel.SuspendLayout();
            this.globalParametersFloatPanel.SuspendLayout();
            this.floatPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Selected";
            // 
            // selectedTextBox
            // 
            this.selectedTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectedTextBox.Location = new System.Drawing.Point(65, 4);
            this.selectedTextBox.Name = "selectedTextBox";
            this.selectedTextBox.Size = new System.Drawing.Size(562, 20);
            this.selectedTextBox.TabIndex = 9;
            // 
            // bevelTopControl
            // 
            this.bevelTopControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.bevelTopControl.Location = new System.Drawing.Point(0, 0);
            this.bevelTopControl.Name = "bevelTopControl";
            this.bevelTopControl.Shape = pelmefen.Controls.BevelShape.Flat;
            this.bevelTopControl.Size = new System.Drawing.Size(639, 28);
            this.bevelTopControl.Style = pelmefen.Controls.BevelStyle.Lowered;
            this.bevelTopControl.TabIndex = 7;
            // 
            // categoryPanels1
            // 
            this.categoryPanels1.AutoScroll = true;
            this.categoryPanels1.Controls.Add(this.colPropertiesFloatPanel);
            this.categoryPanels1.Controls.Add(this.rowPropertiesFloatPanel);
            this.categoryPanels1.Controls.Add(this.cellPropertiesFloatPanel);
            this.categoryPanels1.Controls.Add(this.globalParametersFloatPanel);
            this.categoryPanels1.Dock = System.Windows.Forms.DockStyle.Left;
            this.categoryPanels1.Location = new System.Drawing.Point(0, 28);
            this.categoryPanels1.Name = "categoryPanels1";
            this.categoryPanels1.Panels.AddRange(new pelmefen.Controls.FloatPanel[] {
            this.globalParametersFloatPanel,
            this.cellPropertiesFloatPanel,
            this.rowPropertiesFloatPanel,
            this.colPropertiesFloatPanel});
            this.categoryPanels1.Size = new System.Drawing.Size(206, 383);
            this.categoryPanels1.TabIndex = 10;
            // 
            // colPropertiesFloatPanel
            // 
            // 
            // colPropertiesFloatPanel.ControlsPanel
            // 
            this.colPropertiesFloatPanel.ControlsPanel.Controls.Add(this.colAlignCenterButton);
            this.colPropertiesFloatPanel.ControlsPanel.Controls.Add(this.colAlignRightButton);
            this.colPropertiesFloatPanel.ControlsPanel.Controls.Add(this.colAlignLeftButton);
            this.colPropertiesFloatPanel.ControlsPanel.Controls.Add(this.resetColPropertiesButton);
            this.colPropertiesFloatPanel.ControlsPanel.Controls.Add(this.colBackgroundColorPanel);
            this.colPropertiesFloatPanel.ControlsPanel.Controls.Add(this.label8);
            this.colPropertiesFloatPanel.ControlsPanel.Controls.Add(this.colForegroundColorPanel);
            this.colPropertiesFloatPanel.ControlsPanel.Controls.Add(this.label9);
            this.colPropertiesFloatPanel.ControlsPanel.Controls.Add(this.colEnabledCheckBox);
            this.colPropertiesFloatPanel.ControlsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colPropertiesFloatPanel.ControlsPanel.Location = new System.Drawing.Point(0, 22);
            this.colPropertiesFloatPanel.ControlsPanel.Name = "FloatPanel";
            this.colPropertiesFloatPanel.ControlsPanel.Size = new System.Drawing.Size(206, 0);
            this.colPropertiesFloatPanel.ControlsPanel.TabIndex = 1;
            this.colPropertiesFloatPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.colPropertiesFloatPanel.Location = new System.Drawing.Point(0, 272);
            this.colPropertiesFloatPanel.Name = "colPropertiesFloatPanel";
            this.colPropertiesFloatPanel.Opened = false;
            this.colPropertiesFloatPanel.PanelHeight = 128;
            this.colPropertiesFloatPanel.Size = new System.Drawing.Size(206, 22);
            this.colPropertiesFloatPanel.TabIndex = 3;
            this.colPropertiesFloatPanel.Title = "Col properties";
            // 
            // colAlignCenterButton
            // 
            this.colAlignCenterButton.Image = global::TorroLorTest.Properties.Resources.align_center;
            this.colAlignCenterButton.Location = new System.Drawing.Point(136, 8);
            this.colAlignCenterButton.Name = "colAlignCenterButton";
            this.colAlignCenterButton.Size = new System.Drawing.Size(28, 26);
            this.colAlignCenterButton.TabIndex = 26;
            this.colAlignCenterButton.UseVisualStyleBackColor = true;
            this.colAlignCenterButton.Click += new System.EventHandler(this.colAlignCenterButton_Click);
            // 
            // colAlignRightButton
            // 
            this.colAlignRightButton.Image = global::TorroLorTest.Properties.Resources.align_right;
            this.colAlignRightButton.Location = new System.Drawing.Point(170, 8);
            this.colAlignRightButton.Name = "colAlignRightButton";
            this.colAlignRightButton.Size = new System.Drawing.Size(28, 26);
            this.colAlignRightButton.TabIndex = 25;
            this.colAlignRightButton.UseVisualStyleBackColor = true;
            this.colAlignRightButton.Click += new System.EventHandler(this.colAlignRightButton_Click);
            // 
            // colAlignLeftButton
            // 
            this.colAlignLeftButton.Image = global::TorroLorTest.Properties.Resources.align_left;
            this.colAlignLeftButton.Location = new System.Drawing.Point(102, 8);
            this.colAlignLeftButton.Name = "colAlignLeftButton";
            this.colAlignLeftButton.Size = new System.Drawing.Size(28, 26);
            this.colAlignLeftButton.TabIndex = 24;
            this.colAlignLeftButton.UseVisualStyleBackColor = true;
            this.colAlignLeftButton.Click += new System.EventHandler(this.colAlignLeftButton_Click);
            // 
            // resetColPropertiesButton
            // 
            this.resetColPropertiesButton.Location = new System.Drawing.Point(83, 97);
            this.resetColPropertiesButton.Name = "resetColPropertiesButton";
            this.resetColPropertiesButton.Size = new System.Drawing.Size(114, 24);
            this.resetColPropertiesButton.TabIndex = 23;
            this.resetColPropertiesButton.Text = "Reset";
            this.resetColPropertiesButton.UseVisualStyleBackColor = true;
            this.resetColPropertiesButton.Click += new System.EventHandler(this.resetColPropertiesButton_Click);
            // 
            // colBackgroundColorPanel
            // 
            this.colBackgroundColorPanel.Location = new System.Drawing.Point(83, 70);
            this.colBackgroundColorPanel.Name = "colBackgroundColorPanel";
            this.colBackgroundColorPanel.Size = new System.Drawing.Size(115, 21);
            this.colBackgroundColorPanel.TabIndex = 22;
            this.colBackgroundColorPanel.Click += new System.EventHandler(this.colBackgroundColorPanel_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 72);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 13);
            this.label8.TabIndex = 21;
            this.label8.Text = "Cell back";
            // 
            // colForegroundColorPanel
            // 
            this.colForegroundColorPanel.Location = new System.Drawing.Point(83, 43);
            this.colForegroundColorPanel.Name = "colForegroundColorPanel";
            this.colForegroundColorPanel.Size = new System.Drawing.Size(115, 21);
            this.colForegroundColorPanel.TabIndex = 20;
            this.colForegroundColorPanel.Click += new System.EventHandler(this.colForegroundColorPanel_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 45);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "Cell color";
            // 
            // colEnabledCheckBox
            // 
            this.colEnabledCheckBox.AutoSize = true;
            this.colEnabledCheckBox.Location = new System.Drawing.Point(10, 14);
            this.colEnabledCheckBox.Name = "colEnabledCheckBox";
            this.colEnabledCheckBox.Size = new System.Drawing.Size(65, 17);
            this.colEnabledCheckBox.TabIndex = 18;
            this.colEnabledCheckBox.Text = "Enabled";
            this.colEnabledCheckBox.UseVisualStyleBackColor = true;
            this.colEnabledCheckBox.CheckedChanged += new System.EventHandler(this.colEnabledCheckBox_CheckedChanged);
            // 
            // rowPropertiesFloatPanel
            // 
            // 
            // rowPropertiesFloatPanel.ControlsPanel
            // 
            this.rowPropertiesFloatPanel.ControlsPanel.Controls.Add(this.rowAlignCenterButton);
            this.rowPropertiesFloatPanel.ControlsPanel.Controls.Add(this.rowAlignRightButton);
            this.rowPropertiesFloatPanel.ControlsPanel.Controls.Add(this.rowAlignLeftButton);
            this.rowPropertiesFloatPanel.ControlsPanel.Controls.Add(this.resetRowPropertiesButton);
            this.rowPropertiesFloatPanel.ControlsPanel.Controls.Add(this.rowBackgroundColorPanel);
            this.rowPropertiesFloatPanel.ControlsPanel.Controls.Add(this.label6);
            this.rowPropertiesFloatPanel.ControlsPanel.Controls.Add(this.rowForegroundColorPanel);
            this.rowPropertiesFloatPanel.ControlsPanel.Controls.Add(this.label7);
            this.rowPropertiesFloatPanel.ControlsPanel.Controls.Add(this.rowEnabledCheckBox);
            this.rowPropertiesFloatPanel.ControlsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowPropertiesFloatPanel.ControlsPanel.Location = new System.Drawing.Point(0, 22);
            this.rowPropertiesFloatPanel.ControlsPanel.Name = "FloatPanel";
            this.rowPropertiesFloatPanel.ControlsPanel.Size = new System.Drawing.Size(206, 0);
            this.rowPropertiesFloatPanel.ControlsPanel.TabIndex = 1;
            this.rowPropertiesFloatPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.rowPropertiesFloatPanel.Location = new System.Drawing.Point(0, 250);
            this.rowPropertiesFloatPanel.Name = "rowPropertiesFloatPanel";
            this.rowPropertiesFloatPanel.Opened = false;
            this.rowPropertiesFloatPanel.PanelHeight = 128;
            this.rowPropertiesFloatPanel.Size = new System.Drawing.Size(206, 22);
            this.rowPropertiesFloatPanel.TabIndex = 2;
            this.rowPropertiesFloatPanel.Title = "Row properties";
            // 
            // rowAlignCenterButton
            // 
            this.rowAlignCenterButton.Image = global::TorroLorTest.Properties.Resources.align_center;
            this.rowAlignCenterButton.Location = new System.Drawing.Point(136, 8);
            this.rowAlignCenterButton.Name = "rowAlignCenterButton";
            this.rowAlignCenterButton.Size = new System.Drawing.Size(28, 26);
            this.rowAlignCenterButton.TabIndex = 17;
            this.rowAlignCenterButton.UseVisualStyleBackColor = true;
            this.rowAlignCenterButton.Click += new System.EventHandler(this.rowAlignCenterButton_Click);
            // 
            // rowAlignRightButton
            // 
            this.rowAlignRightButton.Image = global::TorroLorTest.Properties.Resources.align_right;
            this.rowAlignRightButton.Location = new System.Drawing.Point(170, 8);
            this.rowAlignRightButton.Name = "rowAlignRightButton";
            this.rowAlignRightButton.Size = new System.Drawing.Size(28, 26);
            this.rowAlignRightButton.TabIndex = 16;
            this.rowAlignRightButton.UseVisualStyleBackColor = true;
            this.rowAlignRightButton.Click += new System.EventHandler(this.rowAlignRightButton_Click);
            // 
            // rowAlignLeftButton
            // 
            this.rowAlignLeftButton.Image = global::TorroLorTest.Properties.Resources.align_left;
            this.rowAlignLeftButton.Location = new System.Drawing.Point(102, 8);
            this.rowAlignLeftButton.Name = "rowAlignLeftButton";
            this.rowAlignLeftButton.Size = new System.Drawing.Size(28, 26);
            this.rowAlignLeftButton.TabIndex = 15;
            this.rowAlignLeftButton.UseVisualStyleBackColor = true;
            this.rowAlignLeftButton.Click += new System.EventHandler(this.rowAlignLeftButton_Click);
            // 
            // resetRowPropertiesButton
            // 
            this.resetRowPropertiesButton.Location = new System.Drawing.Point(83, 97);
            this.resetRowPropertiesButton.Name = "resetRowPropertiesButton";
            this.resetRowPropertiesButton.Size = new System.Drawing.Size(114, 24);
            this.resetRowPropertiesButton.TabIndex = 14;
            this.resetRowPropertiesButton.Text = "Reset";
            this.resetRowPropertiesButton.UseVisualStyleBackColor = true;
            this.resetRowPropertiesButton.Click += new System.EventHandler(this.resetRowPropertiesButton_Click);
            // 
            // rowBackgroundColorPanel
            // 
            this.rowBackgroundColorPanel.Location = new System.Drawing.Point(83, 70);
            this.rowBackgroundColorPanel.Name = "rowBackgroundColorPanel";
            this.rowBackgroundColorPanel.Size = new System.Drawing.Size(115, 21);
            this.rowBackgroundColorPanel.TabIndex = 13;
            this.rowBackgroundColorPanel.Click += new System.EventHandler(this.rowBackgroundColorPanel_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Cell back";
            // 
            // rowForegroundColorPanel
            // 
            this.rowForegroundColorPanel.Location = new System.Drawing.Point(83, 43);
            this.rowForegroundColorPanel.Name = "rowForegroundColorPanel";
            this.rowForegroundColorPanel.Size = new System.Drawing.Size(115, 21);
            this.rowForegroundColorPanel.TabIndex = 11;
            this.rowForegroundColorPanel.Click += new System.EventHandler(this.rowForegroundColorPanel_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 45);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Cell color";
            // 
            // rowEnabledCheckBox
            // 
            this.rowEnabledCheckBox.AutoSize = true;
            this.rowEnabledCheckBox.Location = new System.Drawing.Point(10, 14);
            this.rowEnabledCheckBox.Name = "rowEnabledCheckBox";
            this.rowEnabledCheckBox.Size = new System.Drawing.Size(65, 17);
            this.rowEnabledCheckBox.TabIndex = 9;
            this.rowEnabledCheckBox.Text = "Enabled";
            this.rowEnabledCheckBox.UseVisualStyleBackColor = true;
            this.rowEnabledCheckBox.CheckedChanged += new System.EventHandler(this.rowEnabledCheckBox_CheckedChanged);
            // 
            // cellPropertiesFloatPanel
            // 
            // 
            // cellPropertiesFloatPanel.ControlsPanel
            // 
            this.cellPropertiesFloatPanel.ControlsPanel.Controls.Add(this.setImageButton);
            this.cellPropertiesFloatPanel.ControlsPanel.Controls.Add(this.cellKindComboBox);
            this.cellPropertiesFloatPanel.ControlsPanel.Controls.Add(this.label10);
            this.cellPropertiesFloatPanel.ControlsPanel.Controls.Add(this.alignCenterButton);
            this.cellPropertiesFloatPanel.ControlsPanel.Controls.Add(this.alignRightButton);
            this.cellPropertiesFloatPanel.ControlsPanel.Controls.Add(this.alignLeftButton);
            this.cellPropertiesFloatPanel.ControlsPanel.Controls.Add(this.resetButton);
            this.cellPropertiesFloatPanel.ControlsPanel.Controls.Add(this.cellBackPanel);
            this.cellPropertiesFloatPanel.ControlsPanel.Controls.Add(this.label5);
            this.cellPropertiesFloatPanel.ControlsPanel.Controls.Add(this.cellColorPanel);
            this.cellPropertiesFloatPanel.ControlsPanel.Controls.Add(this.label4);
            this.cellPropertiesFloatPanel.ControlsPanel.Controls.Add(this.enabledCheckBox);
            this.cellPropertiesFloatPanel.ControlsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellPropertiesFloatPanel.ControlsPanel.Location = new System.Drawing.Point(0, 22);
            this.cellPropertiesFloatPanel.ControlsPanel.Name = "FloatPanel";
            this.cellPropertiesFloatPanel.ControlsPanel.Size = new System.Drawing.Size(206, 206);
            this.cellPropertiesFloatPanel.ControlsPanel.TabIndex = 1;
            this.cellPropertiesFloatPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.cellPropertiesFloatPanel.Location = new System.Drawing.Point(0, 22);
            this.cellPropertiesFloatPanel.Name = "cellPropertiesFloatPanel";
            this.cellPropertiesFloatPanel.Opened = true;
            this.cellPropertiesFloatPanel.PanelHeight = 128;
            this.cellPropertiesFloatPanel.Size = new System.Drawing.Size(206, 228);
            this.cellPropertiesFloatPanel.TabIndex = 1;
            this.cellPropertiesFloatPanel.Title = "Cell properties";
            // 
            // setImageButton
            // 
            this.setImageButton.Location = new System.Drawing.Point(85, 165);
            this.setImageButton.Name = "setImageButton";
            this.setImageButton.Size = new System.Drawing.Size(115, 24);
            this.setImageButton.TabIndex = 11;
            this.setImageButton.Text = "Set image";
            this.setImageButton.UseVisualStyleBackColor = true;
            this.setImageButton.Click += new System.EventHandler(this.setImageButton_Click);
            // 
            // cellKindComboBox
            // 
            this.cellKindComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cellKindComboBox.FormattingEnabled = true;
            this.cellKindComboBox.Location = new System.Drawing.Point(85, 133);
            this.cellKindComboBox.Name = "cellKindComboBox";
            this.cellKindComboBox.Size = new System.Drawing.Size(115, 21);
            this.cellKindComboBox.TabIndex = 10;
            this.cellKindComboBox.SelectedIndexChanged += new System.EventHandler(this.cellKindComboBox_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 134);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(28, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "Kind";
            // 
            // alignCenterButton
            // 
            this.alignCenterButton.Image = global::TorroLorTest.Properties.Resources.align_center;
            this.alignCenterButton.Location = new System.Drawing.Point(138, 7);
            this.alignCenterButton.Name = "alignCenterButton";
            this.alignCenterButton.Size = new System.Drawing.Size(28, 26);
            this.alignCenterButton.TabIndex = 8;
            this.alignCenterButton.UseVisualStyleBackColor = true;
            this.alignCenterButton.Click += new System.EventHandler(this.alignCenterButton_Click);
            // 
            // alignRightButton
            // 
            this.alignRightButton.Image = global::TorroLorTest.Properties.Resources.align_right;
            this.alignRightButton.Location = new System.Drawing.Point(172, 7);
            this.alignRightButton.Name = "alignRightButton";
            this.alignRightButton.Size = new System.Drawing.Size(28, 26);
            this.alignRightButton.TabIndex = 7;
            this.alignRightButton.UseVisualStyleBackColor = true;
            this.alignRightButton.Click += new System.EventHandler(this.alignRightButton_Click);
            // 
            // alignLeftButton
            // 
            this.alignLeftButton.Image = global::TorroLorTest.Properties.Resources.align_left;
            this.alignLeftButton.Location = new System.Drawing.Point(104, 7);
            this.alignLeftButton.Name = "alignLeftButton";
            this.alignLeftButton.Size = new System.Drawing.Size(28, 26);
            this.alignLeftButton.TabIndex = 6;
            this.alignLeftButton.UseVisualStyleBackColor = true;
            this.alignLeftButton.Click += new System.EventHandler(this.alignLeftButton_Click);
            // 
            // resetButton
            // 
            this.resetButton.Location = new System.Drawing.Point(85, 96);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(114, 24);
            this.resetButton.TabIndex = 5;
            this.resetButton.Text = "Reset";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // cellBackPanel
            // 
            this.cellBackPanel.Location = new System.Drawing.Point(85, 69);
            this.cellBackPanel.Name = "cellBackPanel";
            this.cellBackPanel.Size = new System.Drawing.Size(115, 21);
            this.cellBackPanel.TabIndex = 4;
            this.cellBackPanel.Click += new System.EventHandler(this.cellBackPanel_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 71);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Cell back";
            // 
            // cellColorPanel
            // 
            this.cellColorPanel.Location = new System.Drawing.Point(85, 42);
            this.cellColorPanel.Name = "cellColorPanel";
            this.cellColorPanel.Size = new System.Drawing.Size(115, 21);
            this.cellColorPanel.TabIndex = 2;
            this.cellColorPanel.Click += new System.EventHandler(this.cellColorPanel_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Cell color";
            // 
            // enabledCheckBox
            // 
            this.enabledCheckBox.AutoSize = true;
            this.enabledCheckBox.Location = new System.Drawing.Point(12, 13);
            this.enabledCheckBox.Name = "enabledCheckBox";
            this.enabledCheckBox.Size = new System.Drawing.Size(65, 17);
            this.enabledCheckBox.TabIndex = 0;
            this.enabledCheckBox.Text = "Enabled";
            this.enabledCheckBox.UseVisualStyleBackColor = true;
            this.enabledCheckBox.CheckedChanged += new System.EventHandler(this.enabledCheckBox_CheckedChanged);
            // 
            // globalParametersFloatPanel
            // 
            // 
            // globalParametersFloatPanel.ControlsPanel
            // 
            this.globalParametersFloatPanel.ControlsPanel.Controls.Add(this.columnsNumberTextBox);
            this.globalParametersFloatPanel.ControlsPanel.Controls.Add(this.label3);
            this.globalParametersFloatPanel.ControlsPanel.Controls.Add(this.rowsNumberTextBox);
            this.globalParametersFloatPanel.ControlsPanel.Controls.Add(this.label2);
            this.globalParametersFloatPanel.ControlsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.globalParametersFloatPanel.ControlsPanel.Location = new System.Drawing.Point(0, 22);
            this.globalParametersFloatPanel.ControlsPanel.Name = "FloatPanel";
            this.globalParametersFloatPanel.ControlsPanel.Size = new System.Drawing.Size(206, 0);
            this.globalParametersFloatPanel.ControlsPanel.TabIndex = 1;
            this.globalParametersFloatPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.globalParametersFloatPanel.Location = new System.Drawing.Point(0, 0);
            this.globalParametersFloatPanel.Name = "globalParametersFloatPanel";
            this.globalParametersFloatPanel.Opened = false;
            this.globalParametersFloatPanel.PanelHeight = 80;
            this.globalParametersFloatPanel.Size = new System.Drawing.Size(206, 22);
            this.globalParametersFloatPanel.TabIndex = 0;
            this.globalParametersFloatPanel.Title = "Global Parameters";
            // 
            // columnsNumberTextBox
            // 
            this.columnsNumberTextBox.Location = new System.Drawing.Point(119, 10);
            this.columnsNumberTextBox.Name = "columnsNumberTextBox";
            this.columnsNumberTextBox.Size = new System.Drawing.Size(81, 20);
            this.columnsNumberTextBox.TabIndex = 3;
            this.columnsNumberTextBox.Leave += new System.EventHandler(this.columnsNumberTextBox_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Number of columns";
            // 
            // rowsNumberTextBox
            // 
            this.rowsNumberTextBox.Location = new System.Drawing.Point(119, 36);
            this.rowsNumberTextBox.Name = "rowsNumberTextBox";
            this.rowsNumberTextBox.Size = new System.Drawing.Size(81, 20);
            this.rowsNumberTextBox.TabIndex = 1;
            this.rowsNumberTextBox.Leave += new System.EventHandler(this.rowsNumberTextBox_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Number of rows";
            // 
            // FloatPanel
            // 
            this.FloatPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FloatPanel.Location = new System.Drawing.Point(0, 22);
            this.FloatPanel.Name = "FloatPanel";
            this.FloatPanel.Size = new System.Drawing.Size(206, 107);
            this.FloatPanel.TabIndex = 1;
            // 
            // floatPanel2
            // 
            // 
            // floatPanel2.ControlsPanel
            // 
            this.floatPanel2.ControlsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.floatPanel2.ControlsPanel.Location = new System.Drawing.Point(0, 22);
            this.floatPanel2.ControlsPanel.Name = "FloatPanel";
            this.floatPanel2.ControlsPanel.Size = new System.Drawing.Size(206, 107);
            this.floatPanel2.ControlsPanel.TabIndex = 1;
            this.floatPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.floatPanel2.Location = new System.Drawing.Point(0, 115);
            this.floatPanel2.Name = "floatPanel2";
            this.floatPanel2.Opened = true;
            this.floatPanel2.PanelHeight = 128;
            this.floatPanel2.Size = new System.Drawing.Size(206, 129);
            this.floatPanel2.TabIndex = 1;
            this.floatPanel2.Title = "Colors";
            // 
            // torroLor1
            // 
            this.torroLor1.AutoScroll = true;
            this.torroLor1.AutoScrollMinSize = new System.Drawing.Size(641, 481);
            this.torroLor1.Behavior = gridBehaviorDesign1;
            this.torroLor1.ColCount = 10;
            gridDecorationDesign1.CellBackColor = System.Drawing.SystemColors.Window;
            gridDecorationDesign1.CellBorderColor = System.Drawing.SystemColors.ButtonShadow;
            gridDecorationDesign1.CellDisabledColor = System.Drawing.SystemColors.ControlLight;
            gridDecorationDesign1.CellForeColor = System.Drawing.SystemColors.WindowText;
            gridDecorationDesign1.FixedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            gridDecorationDesign1.FixedFontColor = System.Drawing.SystemColors.WindowText;
            gridDecorationDesign1.HorizontalTextAlignment = HorizontalTextAlignment.Left;
            this.torroLor1.Decoration = gridDecorationDesign1;
            this.torroLor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.torroLor1.FixedColCount = 1;
            this.torroLor1.FixedRowCount = 1;
            this.torroLor1.IsEditMode = false;
            this.torroLor1.Location = new System.Drawing.Point(206, 28);
            this.torroLor1.Name = "torroLor1";
            this.torroLor1.RowCount = 30;
            this.torroLor1.SelectedCell = new System.Drawing.Point(-1, -1);
            this.torroLor1.Size = new System.Drawing.Size(433, 383);
            this.torroLor1.TabIndex = 11;
            this.torroLor1.GridSelectedDataChanged += new System.EventHandler(this.torroLor1_GridSelectedDataChanged);
            this.torroLor1.GridSelectedItemChanged += new System.EventHandler(this.torroLor1_GridSelectedItemChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 411);
            this.Controls.Add(this.torroLor1);
            this.Controls.Add(this.categoryPanels1);
            this.Controls.Add(this.selectedTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bevelTopControl);
            this.Name = "Form1";
            this.Text = "Allavia Essential Library";
            this.categoryPanels1.ResumeLayout(false);
            this.colPropertiesFloatPanel.ControlsPanel.ResumeLayout(false);
            this.colPropertiesFloatPanel.ControlsPanel.PerformLayout();
            this.colPropertiesFloatPanel.ResumeLayout(false);
            this.rowPropertiesFloatPanel.ControlsPanel.ResumeLayout(false);
            this.rowPropertiesFloatPanel.ControlsPanel.PerformLayout();
            this.rowPropertiesFloatPanel.ResumeLayout(false);
            this.cellPropertiesFloatPanel.ControlsPanel.ResumeLayout(false);
            this.cellPropertiesFloatPanel.ControlsPanel.PerformLayout();
            this.cellPropertiesFloatPanel.ResumeLayout(false);
            this.globalParametersFloatPanel.ControlsPanel.ResumeLayout(false);
            this.globalParametersFloatPanel.ControlsPanel.PerformLayout();
            this.globalParametersFloatPanel.ResumeLayout(false);
            this.floatPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
