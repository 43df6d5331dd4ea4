/*
 * Applies a light or a dark color scheme, chosen by the darkTheme setting, and a clamped
 * system-based font to Windows Forms controls by walking the control tree recursively. Menus get
 * either a custom dark renderer built on a flat color table or the stock professional renderer.
 * Group boxes are highlighted on mouse enter through a shared handler that reads the list of group
 * boxes from the form's Tag. In dark mode list views are owner-drawn: column headers are painted
 * by hand, the strip right of the last column is filled through Win32 calls on the header window,
 * and the last column can be widened to cover the empty area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace uptodatedl
{
    internal class Theme
    {
        /// <summary>
        /// Base colors for both themes; the dark pair also seeds the private menu colors below, and
        /// addGreyLevel derives the lighter or darker shades of buttons, text boxes and headers
        /// from these.
        /// </summary>
        public static Color backColorLight = Color.FromArgb(240, 240, 240);
        public static Color backColorDark = Color.FromArgb(24, 24, 24);
        public static Color foreColorLight = Color.Black;
        public static Color foreColorDark = Color.FromArgb(200, 200, 200);


        /// <summary>
        /// Dark menu renderer: text and arrows are forced to DarkMenuTextColor whatever the item
        /// state, and backgrounds come from MyColorTable.
        /// </summary>
        public class CustomToolStripRenderer : ToolStripProfessionalRenderer
        {
            public CustomToolStripRenderer() : base(new MyColorTable()) { }      // new Mycolortable()

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                e.TextColor = DarkMenuTextColor;    // !!! normal, hover, pressed, ...
                base.OnRenderItemText(e);
            }
            protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
            {
                if (e.Item is ToolStripMenuItem)
                {
                    e.ArrowColor = DarkMenuTextColor;   // !!! normal, hover, pressed
                }
                base.OnRenderArrow(e);
            }
            /// <summary>
            /// Draws its own white tick in place of the default check mark; base is not called, so
            /// no stock check box is painted. The image rectangle shrinks 2 px on each side
            /// horizontally and 3 px vertically; for 16x16 that leaves 12x10, and the tick runs
            /// from (Left, Bottom-5) to (Left+4, Bottom) to (Right, Top).
            /// </summary>
            protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                Rectangle r = new Rectangle(e.ImageRectangle.Location, e.ImageRectangle.Size);
                r.Inflate(-2, -3);
                Pen pen = new Pen(Color.White, 2);
                e.Graphics.DrawLines(pen,
                                     new Point[]
                                     {
                                        new Point(r.Left, r.Bottom - r.Height / 2),
                                        new Point(r.Left + r.Width / 3, r.Bottom),
                                        new Point(r.Right, r.Top)
                                     });
                pen.Dispose();
            }
        }


        /// <summary>
        /// Each gradient's begin, middle and end return the same color, so dark menus, margins and
        /// highlights are filled flat without gradients.
        /// </summary>
        public class MyColorTable : ProfessionalColorTable
        {
            public override Color ToolStripDropDownBackground
            {
                get { return DarkMenuBackground; }
            }

            public override Color ImageMarginGradientBegin
            {
                get { return ImageMargin; }
            }

            public override Color ImageMarginGradientMiddle
            {
                get { return ImageMargin; }
            }

            public override Color ImageMarginGradientEnd
            {
                get { return ImageMargin; }
            }

            public override Color MenuBorder
            {
                get { return Color.LightGray; }
            }

            public override Color MenuItemBorder
            {
                get { return Color.Black; }
            }

            public override Color MenuItemSelected
            {
                get { return DarkMenuHighlight; }
            }

            public override Color MenuStripGradientBegin
            {
                get { return DarkMenuBackground; }
            }

            public override Color MenuStripGradientEnd
            {
                get { return DarkMenuBackground; }
            }

            public override Color MenuItemSelectedGradientBegin
            {
                get { return DarkMenuHighlight; }
            }

            public override Color MenuItemSelectedGradientEnd
            {
                get { return DarkMenuHighlight; }
            }

            public override Color MenuItemPressedGradientBegin
            {
                get { return DarkMenuHighlight; }
            }

            public override Color MenuItemPressedGradientEnd
            {
                get { return DarkMenuHighlight; }
            }

            public override Color ButtonSelectedGradientBegin
            {
                get { return DarkMenuHighlight; }
            }

            public override Color ButtonSelectedGradientMiddle
            {
                get { return DarkMenuHighlight; }
            }

            public override Color ButtonSelectedGradientEnd
            {
                get { return DarkMenuHighlight; }
            }
        }


        /// <summary>
        /// Static initializers run in textual order, so these fields, declared after backColorDark
        /// and foreColorDark, copy values already set; moved above them they would get Color.Empty,
        /// and as Color is a struct, later changes to the public colors do not reach the menus.
        /// </summary>
        private static Color DarkMenuBackground = Theme.backColorDark;
        private static Color DarkMenuHighlight = Color.FromArgb(111, 111, 111);
        private static Color ImageMargin = Color.FromArgb(131, 131, 131);
        private static Color DarkMenuTextColor = Theme.foreColorDark;


        //--------------------------------------------------------------------------
        // font
        //--------------------------------------------------------------------------
        public static void setFontSize(Control control)
        {
            // Sets the font on every descendant, depth-first, but not on the control passed in.
            foreach (Control ctrl in control.Controls)
            {
                ctrl.Font = getFont(ctrl);
                if (ctrl.Controls.Count > 0)
                {
                    setFontSize(ctrl);
                }
            }
        }

        //--------------------------------------------------------------------------
        public static Font getFont(Control control)
        {
            // Falls back to the system menu font when anything below throws.
            Font tempFont = SystemFonts.MenuFont;
            try
            {
                // default windows style:    FontStyle.Regular....FontStyle.Bold
                FontStyle tempFontStyle = SystemFonts.MenuFont.Style;
                // Only Bold is kept; any other system style, such as italic, becomes Regular.
                if (tempFontStyle != FontStyle.Bold)
                    tempFontStyle = FontStyle.Regular;

                // default windows size: 9.0...12.0 (12.0, 14.0, 16.0,...)
                float fontSize = SystemFonts.MenuFont.SizeInPoints;
                // Clamps the system size to 9..12 points, e.g. 14 becomes 12 and 8 becomes 9.
                if (fontSize < 9)
                    fontSize = 9;
                else if (fontSize > 12)
                    fontSize = 12;

                // The classic setting overrides both the style and the clamp with bold 12 pt.
                if (Properties.Settings.Default.classicFontStyle)
                {
                    tempFontStyle = FontStyle.Bold;
                    fontSize = 12;      //hard size 12.0
                }

                // Buttons always get 9 pt, keeping the chosen style but ignoring the size computed
                // above.
                if (control is Button)
                {
                    tempFont = new Font("Segoe UI", 9, tempFontStyle, GraphicsUnit.Point);
                }
                else
                {
                    tempFont = new Font("Segoe UI", fontSize, tempFontStyle, GraphicsUnit.Point);
                }
            }
            catch
            {
                tempFont = SystemFonts.MenuFont;
            }
            return tempFont;
        }


        //--------------------------------------------------------------------------
        // darkTheme
        //--------------------------------------------------------------------------
        public static void setForm(Form form)
        {
            // Colors the form itself, then all nested controls; an exception partway through is
            // swallowed and leaves the colors partly applied.
            try
            {
                if (Properties.Settings.Default.darkTheme)
                {
                    form.BackColor = backColorDark;
                    form.ForeColor = foreColorDark;
                }
                else
                {
                    form.BackColor = backColorLight;
                    form.ForeColor = foreColorLight;
                }

                setAllControls(form);
            }
            catch { }
        }

        //--------------------------------------------------------------------------
        public static void setAllControls(Control control)
        {
            // Depth-first over descendants only; the root is colored by the caller, as setForm
            // does.
            foreach (Control item in control.Controls)
            {
                setControl(item);
                if (item.Controls.Count > 0)
                {
                    setAllControls(item);
                }
            }
        }


        //--------------------------------------------------------------------------
        // set Control background-, forecolor
        //--------------------------------------------------------------------------
        public static void setControl(Control control)
        {
            try
            {
                // Branch order matters: TextBox and Button, including types derived from them, get
                // their own shades, and every other control gets the plain theme colors.
                if (control is TextBox)
                {
                    if (Properties.Settings.Default.darkTheme)
                    {
                        // Dark text boxes: 24+30 gives a (54,54,54) background with white text.
                        control.BackColor = addGreyLevel(backColorDark, 30);
                        control.ForeColor = Color.White;
                    }
                    else
                    {
                        control.BackColor = Color.White;
                        control.ForeColor = Color.Black;
                    }
                }
                else if (control is Button)
                {
                    try
                    {
                        //flatbutton https://stackoverflow.com/questions/3538305/how-to-change-button-border-colors-on-focus-hover-programmatically
                        Button button = (Button)control;
                        // Switches every themed button to flat style, whatever the theme.
                        if (button.FlatStyle != FlatStyle.Flat)
                        {
                            button.FlatStyle = FlatStyle.Flat;
                        }
                    }
                    catch { }

                    if (Properties.Settings.Default.darkTheme)
                    {
                        // Dark buttons get (64,64,64) on a background of 24+40 and (230,230,230)
                        // text from 200+30; light buttons get (220,220,220) from 240-20.
                        control.BackColor = addGreyLevel(backColorDark, 40);
                        control.ForeColor = addGreyLevel(foreColorDark, 30);
                    }
                    else
                    {
                        control.BackColor = addGreyLevel(backColorLight, -20);
                        control.ForeColor = Color.Black;
                    }
                }
                else
                {
                    if (Properties.Settings.Default.darkTheme)
                    {
                        control.BackColor = backColorDark;
                        control.ForeColor = foreColorDark;
                    }
                    else
                    {
                        control.BackColor = backColorLight;
                        control.ForeColor = foreColorLight;
                    }
                }
            }
            catch { }
        }


        //--------------------------------------------------------------------------
        // GroupBox mouse enter
        //--------------------------------------------------------------------------
        public static void groupboxInit(Control control, List<GroupBox> groupBoxes)
        {
            // Walks direct children only, not deeper levels: each gets the shared MouseEnter
            // handler and each GroupBox is added to the list. The handler finds that list through
            // form.Tag, so the caller must store the same list there. A second call subscribes the
            // handler again and adds duplicate entries.
            try
            {
                foreach (Control c in control.Controls)
                {
                    c.MouseEnter += Item_MouseEnter;                           // (sender, eventargs) {}

                    // save this control:
                    if (c is GroupBox)
                    {
                        GroupBox gb = (GroupBox)c;
                        groupBoxes.Add(gb);
                    }
                }
            }
            catch
            {
                // An emptied list makes Item_MouseEnter return at once, so no highlighting happens
                // after a failure.
                groupBoxes.Clear();
            }
        }


        //--------------------------------------------------------------------------
        // mouseenter
        //--------------------------------------------------------------------------
        public static void Item_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // A null Tag or a Tag that is not a List<GroupBox> throws, and the catch below
                // turns that into no effect.
                Form form = ((Control)sender).FindForm();
                List<GroupBox> groupBoxes = (List<GroupBox>)form.Tag;

                if (!groupBoxes.Any())
                    return;

                //all groupbox same as form backcolor
                Color color = form.BackColor;
                // Every group box is first reset to the form's background, so entering any other
                // subscribed control removes the previous highlight.
                foreach (GroupBox gb in groupBoxes)
                {
                    gb.BackColor = color;
                }

                //this is GroupBox set brighter/darker backcolor
                if (sender is GroupBox)
                {
                    // Only a GroupBox sender is highlighted: dark 24+15 gives (39,39,39) and light
                    // 240-10 gives (230,230,230).
                    GroupBox gb = (GroupBox)sender;
                    if (Properties.Settings.Default.darkTheme)
                    {
                        color = addGreyLevel(color, 15);
                    }
                    else
                    {
                        color = addGreyLevel(color, -10);
                    }
                    gb.BackColor = color;
                }

            }
            catch { }
        }

        //--------------------------------------------------------------------------
        public static Color getBackColor()
        {
            // Current theme's background, also used for the header painting below.
            Color tempColor = backColorLight;
            if (Properties.Settings.Default.darkTheme)
            {
                tempColor = backColorDark;
            }
            return tempColor;
        }

        //--------------------------------------------------------------------------
        public static Color getForeColor()
        {
            Color tempColor = foreColorLight;
            if (Properties.Settings.Default.darkTheme)
            {
                tempColor = foreColorDark;
            }
            return tempColor;
        }

        //--------------------------------------------------------------------------
        public static void setMenuTheme(object menuObject)
        {
            // darkTheme
            if (Properties.Settings.Default.darkTheme)
            {
                // Each call installs a new renderer instance; objects other than the three strip
                // types are left as they are.
                if (menuObject is ContextMenuStrip)
                {
                    ((ContextMenuStrip)menuObject).Renderer = new CustomToolStripRenderer();
                }
                else if (menuObject is MenuStrip)
                {
                    ((MenuStrip)menuObject).Renderer = new CustomToolStripRenderer();
                }
                else if (menuObject is StatusStrip)
                {
                    ((StatusStrip)menuObject).Renderer = new CustomToolStripRenderer();
                }
                return;
            }

            // Light theme puts back the stock professional renderer with default colors.
            if (menuObject is ContextMenuStrip)
            {
                ((ContextMenuStrip)menuObject).Renderer = new ToolStripProfessionalRenderer(new ProfessionalColorTable());
            }
            else if (menuObject is MenuStrip)
            {
                ((MenuStrip)menuObject).Renderer = new ToolStripProfessionalRenderer(new ProfessionalColorTable());
            }
            else if (menuObject is StatusStrip)
            {
                ((StatusStrip)menuObject).Renderer = new ToolStripProfessionalRenderer(new ProfessionalColorTable());
            }
        }

        //--------------------------------------------------------------------------
        // add grey level
        //--------------------------------------------------------------------------
        public static Color addGreyLevel(Color baseColor, int greyLevel)
        {
            // Adds the same offset to R, G and B, each clamped to 0..255, so the result stays
            // grey-shifted; FromArgb with three values gives an opaque color, dropping any alpha
            // in baseColor. Example: foreColorDark 200+30 gives (230,230,230), while 240+40 clamps
            // to 255.
            Color tempColor = baseColor;
            try
            {
                int red = sumColorComponent(baseColor.R, greyLevel);
                int green = sumColorComponent(baseColor.G, greyLevel);
                int blue = sumColorComponent(baseColor.B, greyLevel);
                tempColor = Color.FromArgb(red, green, blue);
            }
            catch { }
            return tempColor;
        }


        //--------------------------------------------------------------------------
        // sum of color components (0..255)
        //--------------------------------------------------------------------------
        private static int sumColorComponent(int value1, int value2)
        {
            // Clamps the sum so Color.FromArgb, which rejects values outside 0..255, does not
            // throw.
            int tempValue = value1 + value2;
            if (tempValue < 0)
            {
                tempValue = 0;
            }
            else if (tempValue > 255)
            {
                tempValue = 255;
            }
            return tempValue;
        }

        //--------------------------------------------------------------------------
        // png background (dark theme only)
        //--------------------------------------------------------------------------
        public static Image convertPngBackGround(Image orig)
        {
            // In dark mode the image is composited onto a 16x16 bitmap filled with the dark
            // background, scaled to 16x16 whatever its size; light mode and failures return the
            // original object.
            if (!Properties.Settings.Default.darkTheme)
                return orig;

            Image tempImage = null;
            try
            {
                tempImage = new Bitmap(16, 16);
                using (Graphics graphics = Graphics.FromImage(tempImage))
                {
                    graphics.Clear(backColorDark);
                    graphics.DrawImage(orig, 0, 0, 16, 16);
                }
            }
            catch
            {
                return orig;
            }
            return tempImage;
        }


        //--------------------------------------------------------------------------
        //
        //      External declarations from the Win32 library
        //
        //--------------------------------------------------------------------------
        [DllImport("user32")]
        private static extern IntPtr GetDC(IntPtr hwnd);

        [DllImport("user32")]
        private static extern IntPtr ReleaseDC(IntPtr hwnd, IntPtr hdc);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindowEx(IntPtr parentHandle, IntPtr childAfter, string lclassName, string windowTitle);

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// Field order Left, Top, Right, Bottom matches the Win32 RECT, which the sequential layout
        /// of C# structs keeps for marshaling.
        /// </summary>
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        //--------------------------------------------------------------------------
        // Function: addRemoveListviewEvents
        //--------------------------------------------------------------------------
        public static void addRemoveListviewEvents(ListView listView)
        {
            try
            {
                // OwnerDraw follows the theme; removing a handler that was never added is a no-op,
                // so the light branch is harmless on a list view that was never dark.
                listView.OwnerDraw = Properties.Settings.Default.darkTheme;
                if (Properties.Settings.Default.darkTheme)
                {
                    listView.DrawColumnHeader += listView_DrawColumnHeader;
                    listView.DrawItem += listView_DrawItem;
                }
                else
                {
                    listView.DrawColumnHeader -= listView_DrawColumnHeader;
                    listView.DrawItem -= listView_DrawItem;
                }
            }
            catch { }
        }


        //--------------------------------------------------------------------------
        // Function: listViewLastColumn
        //
        // Desc: disable ColumnResize (empty area) on last resize event
        // Notes: calling inside listView Resize event!!
        //
        //--------------------------------------------------------------------------
        public static void listViewLastColumn(ListView listView)
        {
            // Only acts in dark mode and when header trimming is not disabled.
            if (!Properties.Settings.Default.darkTheme)     //dark theme only
                return;

            if (Properties.Settings.Default.disableHeaderTrim)  //setting
                return;

            int columnSum = 0;
            int columnCount = listView.Columns.Count;
            int offset = Properties.Settings.Default.headerOffset;

            try
            {
                // calc total column width (without last column)
                if (visibleVerticalScroll(listView))    // is visible VerticalScroll
                {
                    offset += SystemInformation.VerticalScrollBarWidth;
                }

                // The loop sums every column, the last one included.
                for (int x = 0; x < columnCount; x++)
                {
                    columnSum += listView.Columns[x].Width;
                }

                // disable ColumnResize on empty area
                if ((listView.Width - columnSum) > offset)
                {
                    // Grows the last column so the total width ends offset pixels short of the
                    // control. Example: width 500, columns 100+150+120=370, offset 4 plus a 17 px
                    // scrollbar gives 21; 130 > 21, so the last column becomes 500+120-370-21=229
                    // and the total is 479. It never shrinks the column, and with no columns the
                    // index -1 throws and is swallowed.
                    listView.Columns[columnCount - 1].Width = listView.Width + listView.Columns[columnCount - 1].Width - columnSum - offset;
                }
            }
            catch { }
        }

        //--------------------------------------------------------------------------
        // Function: visibleVerticalScroll (scrollbar visible/not)
        //--------------------------------------------------------------------------
        private static bool visibleVerticalScroll(Control control)
        {  // This is for checking if the Control has WS_VSCROLL flag
            // Index -16 is the Win32 GWL_STYLE, so this reads the window style bits.
            return (GetWindowLong(control.Handle, -16) & 0x200000) != 0;
        }


        //--------------------------------------------------------------------------
        // Function: listView_DrawColumnHeader
        //
        // Desc: Custom draw colums
        //
        //--------------------------------------------------------------------------
        private static void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Header: Clear the background.
            try
            {
                // Paints the header cell with the background lightened by 40 and draws the column
                // text at the cell's top-left in the foreground shifted by 30, with no alignment
                // or sort glyphs.
                ListView listView = (ListView)sender;
                using (Brush back = new SolidBrush(addGreyLevel(getBackColor(), 40)))
                {
                    e.Graphics.FillRectangle(back, e.Bounds);
                }

                // col name
                int colIndex = e.Header.Index;
                string colText = listView.Columns[colIndex].Text;
                Font font = listView.Font;
                Brush brush = new SolidBrush(addGreyLevel(getForeColor(), 30));

                // step: header column location, which follows horizontal scrolling and column order
                PointF point = new PointF(e.Bounds.X, e.Bounds.Y);

                e.Graphics.DrawString(colText, font, brush, point);
                brush.Dispose();

                // Outside from listview backcolor
                listviewOutBackColor(listView);
            }
            catch { }
        }


        //--------------------------------------------------------------------------
        // Function: listView_DrawItem
        //
        // Desc: Custom draw itemsd
        //
        //--------------------------------------------------------------------------
        private static void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Item rows keep the system drawing; only headers are drawn by hand.
            e.DrawDefault = true;
        }

        //--------------------------------------------------------------------------
        // Function: listviewOutBackColor
        //--------------------------------------------------------------------------
        public static void listviewOutBackColor(ListView listView)
        {
            // Finds the header child window by its common-controls class name and fills the strip
            // from the summed column widths to the list view's width, as tall as the header
            // window, with the theme background.
            if (!Properties.Settings.Default.darkTheme)
                return;

            int columnSum = 0;

            // calc total column width
            try
            {
                foreach (ColumnHeader item in listView.Columns)  //header.Columns
                {
                    columnSum += item.Width;
                }

                // Redraw background
                const string CLASS_NAME = "SysHeader32";

                // find header://https://stackoverflow.com/questions/10544479/detect-header-clicks-in-listview-vscroll-horizontal-scrolls-removed
                IntPtr handle = FindWindowEx(listView.Handle, IntPtr.Zero, CLASS_NAME, null);

                //get header rect
                Rectangle headerRect = getWindowRect(handle);
                // Only the header's height is taken from its window rectangle; x starts at the
                // total column width in the header's own coordinates.
                Rectangle rect = new Rectangle(columnSum, 0, listView.Width - columnSum, headerRect.Height);

                //graphix
                IntPtr dc = GetDC(handle);
                // The Graphics is disposed before ReleaseDC so the DC is not released while still
                // in use. Each GetDC has to be matched by one ReleaseDC, also when the fill throws.
                try
                {
                    using (Graphics graphics = Graphics.FromHdc(dc))
                    using (Brush brush = new SolidBrush(getBackColor()))
                    {
                        graphics.FillRectangle(brush, rect);
                    }
                }
                finally
                {
                    // release
                    ReleaseDC(handle, dc);
                }
            }
            catch { }
        }

        //--------------------------------------------------------------------------
        private static Rectangle getWindowRect(IntPtr handle)
        {
            // GetWindowRect gives screen coordinates; they are converted to a Rectangle with width
            // and height, and its return value is not checked.
            RECT rctE;
            GetWindowRect(handle, out rctE);// Function: GetWindowRect
            Rectangle rct = new Rectangle();
            rct.X = rctE.Left;
            rct.Y = rctE.Top;
            rct.Width = rctE.Right - rctE.Left;
            rct.Height = rctE.Bottom - rctE.Top;
            return rct;
        }

    }
}
