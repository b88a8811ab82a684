/*
 * Shows a borderless popup grid of fixed color swatches and reports which swatch the user clicks.
 * The constructor runs InitializeComponent for the window settings, builds the palette with
 * BuildPalette, and lays one clickable Label per color into a ten-column grid, then sizes the form
 * to fit. Clicking a swatch invokes the handlers registered through AddColorChanged with that
 * swatch's BackColor and then closes the form; losing activation also closes it. The static
 * helpers each cast their object arguments to a WinForms or drawing type and make one call or set
 * one property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ColorPicker;

internal class ColorSelectorForm : Form
{
 /// <summary>
 /// Multicast list of subscribers. It is null until the first AddColorChanged and becomes null
 /// again when RemoveColorChanged removes the last handler, which is why the click handler checks
 /// it before invoking.
 /// </summary>
 private ColorChangedHandler? colorChanged;

 /// <summary>
 /// Disposed by Dispose only when it is non-null.
 /// </summary>
 private IContainer? components;

 /// <summary>
 /// Appends handler with Delegate.Combine. When colorChanged is null the result is just handler,
 /// and adding the same handler twice makes it run twice per click.
 /// </summary>
 public void AddColorChanged(ColorChangedHandler handler)
 {
  colorChanged = (ColorChangedHandler)CombineDelegates(colorChanged, handler);
 }

    /// <summary>
    /// Window properties come from InitializeComponent first. The Size assignment at the end then
    /// replaces the 284 by 262 client size set there.
    /// </summary>
    public ColorSelectorForm() {
        components = null;
        InitializeComponent();
        const int squareSize = 15;
        const int gap = 2;
        Color[] colors = BuildPalette();
        // Rows are rounded up so a partial last row still gets space: 135 colors over 10 columns
        // gives 13.5, so 14 rows, and the last row holds 5 swatches.
        int COLUMNS = 10, 
            ROWS = (int)Math.Ceiling((decimal)colors.Length / (decimal)COLUMNS);

        for (int i = 0; i < ROWS; i++)
            for (int j = 0; j < COLUMNS; j++)
            {
                // Row-major index: row i, column j maps to i*10+j, so index 127 sits at row 12,
                // column 7.
                int index = i * COLUMNS + j;
                // Stops filling the partial last row once the palette runs out. The break leaves
                // only the inner loop, but any later row would also stop at its first cell.
                if(index >= colors.Length)
                    break;
                
                var label = new Label();
                label.Size = new(squareSize, squareSize);
                label.BackColor = colors[index];
                // Each cell takes 17 pixels (a 15-pixel square plus a 2-pixel gap) after a leading
                // 2-pixel margin, so column 3 starts at x = 2 + 3*17 = 53.
                label.Location = new(gap + j * (squareSize + gap), 
                                     gap + i * (squareSize + gap));
                label.Cursor = Cursors.Hand;
                // All labels share one handler, which reads the color back from the sender's
                // BackColor rather than from the index.
                label.Click += OnColorLabelClick;
                Controls.Add(label);
            }

        // Width is 10*17+2 = 172 and height is 14*17+2 = 240, which leaves a 2-pixel margin after
        // the last column and the last row.
        Size = new(COLUMNS * (gap + squareSize) + gap, 
                   ROWS * (gap + squareSize) + gap);
    }
    
    /// <summary>
    /// Clicking outside the popup deactivates it, and this closes it without raising colorChanged.
    /// </summary>
    private void OnDeactivate(object? sender, EventArgs e) => Close();

 private void OnFormPaint(object? sender, PaintEventArgs e)
 {
  // Draws a one-pixel gray frame. Width-1 and Height-1 are needed because DrawRectangle puts the
  // right and bottom edges at x+width and y+height, which would otherwise fall outside the form.
  DrawRectangle2(GetGraphics(e), GetGrayPen(), 0, 0, GetWidth(this) - 1, GetHeight(this) - 1);
 }

 protected override void Dispose(bool disposing)
 {
  // components is disposed only on an explicit Dispose call, not on the finalizer path, and only
  // when it exists.
  if (disposing && components != null)
  {
   DisposeObject(components);
  }
  base.Dispose(disposing);
 }

 private void OnColorLabelClick(object? sender, EventArgs e)
 {
  // Ignores any sender that is not a Label; such a click neither raises the event nor closes the
  // form.
  if (!(sender is Label { BackColor: var backColor }))
   return;

  if (colorChanged != null)
   RaiseColorChanged(colorChanged, backColor);

  // The form closes after notifying, so subscribers run while the form is still open.
  CloseForm(this);
 }

 /// <summary>
 /// Layout is suspended while the properties are set and then resumed without forcing a layout
 /// pass. Deactivate and Paint are wired here; the swatch click handlers are wired in the
 /// constructor.
 /// </summary>
 private void InitializeComponent()
 {
  SuspendControlLayout(this);
  SetAutoScaleDimensions(this, new SizeF(6f, 13f));
  SetAutoScaleMode(this, AutoScaleMode.Font);
  SetClientSize(this, new Size(284, 262));
  SetFormBorderStyle(this, FormBorderStyle.None);
  SetMaximizeBox(this, false);
  SetMinimizeBox(this, false);
  SetControlName(this, "ColorSelector");
  SetShowIcon(this, false);
  SetShowInTaskbar(this, false);
  SetStartPosition(this, FormStartPosition.CenterScreen);
  SetText(this, "ColorSelector");
  AddDeactivateHandler(this, new EventHandler(OnDeactivate));
  AddPaintHandler(this, new PaintEventHandler(OnFormPaint));
  ResumeControlLayout(this, false);
 }

 /// <summary>
 /// Invokes the handlers in the multicast list in the order they were added; an exception from one
 /// handler stops the rest.
 /// </summary>
 [MethodImpl(MethodImplOptions.NoInlining)]internal static void RaiseColorChanged(object e, Color c) { ((ColorChangedHandler)e)(c); }
 [MethodImpl(MethodImplOptions.NoInlining)]internal static void CloseForm(object c) { ((Form)c).Close(); }
 /// <summary>
 /// Delegate.Combine returns the other argument when one of them is null, so the first subscription
 /// needs no special case.
 /// </summary>
 [MethodImpl(MethodImplOptions.NoInlining)]internal static object CombineDelegates(object c, object e) { return Delegate.Combine((Delegate)c, (Delegate)e); }
 /// <summary>
 /// Delegate.Remove removes the last matching occurrence and returns null when the list becomes
 /// empty. Removing a handler that was never added leaves the list unchanged.
 /// </summary>
 [MethodImpl(MethodImplOptions.NoInlining)]internal static object RemoveDelegate(object c, object e) { return Delegate.Remove((Delegate)c, (Delegate)e); }
 [MethodImpl(MethodImplOptions.NoInlining)]internal static Color FromRgb(int c, int e, int g) { return Color.FromArgb(c, e, g); }
 [MethodImpl(MethodImplOptions.NoInlining)]internal static Color GetWhite() { return Color.White; }
 [MethodImpl(MethodImplOptions.NoInlining)]internal static Color GetBlack() { return Color.Black; }

 /// <summary>
 /// Returns a new 135-entry array in grid order on each call. Changing its length changes the row
 /// count computed in the constructor, and each entry's index fixes its cell.
 /// </summary>
 [MethodImpl(MethodImplOptions.NoInlining)]public Color[] BuildPalette()
 {
  Color[] array = new Color[135];
  array[0] = FromRgb(0, 48, 96);
  array[1] = FromRgb(47, 96, 144);
  array[2] = FromRgb(47, 96, 192);
  array[3] = FromRgb(0, 48, 144);
  array[4] = FromRgb(0, 0, 144);
  array[5] = FromRgb(0, 0, 207);
  array[6] = FromRgb(0, 0, 96);
  array[7] = FromRgb(0, 96, 96);
  array[8] = FromRgb(0, 96, 144);
  array[9] = FromRgb(0, 151, 192);
  array[10] = FromRgb(0, 103, 207);
  array[11] = FromRgb(0, 48, 207);
  array[12] = FromRgb(0, 0, 255);
  array[13] = FromRgb(48, 48, 255);
  array[14] = FromRgb(48, 48, 144);
  array[15] = FromRgb(96, 152, 144);
  array[16] = FromRgb(0, 152, 159);
  array[17] = FromRgb(48, 200, 207);
  array[18] = FromRgb(0, 200, 255);
  array[19] = FromRgb(0, 152, 255);
  array[20] = FromRgb(0, 103, 255);
  array[21] = FromRgb(48, 103, 255);
  array[22] = FromRgb(48, 48, 192);
  array[23] = FromRgb(96, 103, 144);
  array[24] = FromRgb(48, 152, 96);
  array[25] = FromRgb(0, 200, 144);
  array[26] = FromRgb(0, 200, 192);
  array[27] = FromRgb(0, 255, 255);
  array[28] = FromRgb(48, 200, 255);
  array[29] = FromRgb(48, 151, 255);
  array[30] = FromRgb(96, 151, 255);
  array[31] = FromRgb(96, 96, 255);
  array[32] = FromRgb(95, 0, 255);
  array[33] = FromRgb(96, 0, 192);
  array[34] = FromRgb(48, 151, 48);
  array[35] = FromRgb(0, 200, 96);
  array[36] = FromRgb(0, 255, 144);
  array[37] = FromRgb(96, 255, 207);
  array[38] = FromRgb(96, 255, 255);
  array[39] = FromRgb(96, 200, 255);
  array[40] = FromRgb(144, 200, 255);
  array[41] = FromRgb(144, 151, 255);
  array[42] = FromRgb(144, 103, 255);
  array[43] = FromRgb(144, 48, 255);
  array[44] = FromRgb(144, 0, 255);
  array[45] = FromRgb(0, 96, 0);
  array[46] = FromRgb(0, 200, 0);
  array[47] = FromRgb(0, 255, 0);
  array[48] = FromRgb(96, 255, 144);
  array[49] = FromRgb(144, 255, 192);
  array[50] = FromRgb(207, 255, 255);
  array[51] = FromRgb(192, 200, 255);
  array[52] = FromRgb(192, 151, 255);
  array[53] = FromRgb(192, 96, 255);
  array[54] = FromRgb(192, 48, 255);
  array[55] = FromRgb(192, 0, 255);
  array[56] = FromRgb(144, 0, 192);
  array[57] = FromRgb(0, 48, 0);
  array[58] = FromRgb(0, 152, 48);
  array[59] = FromRgb(47, 200, 47);
  array[60] = FromRgb(96, 255, 96);
  array[61] = FromRgb(144, 255, 144);
  array[62] = FromRgb(207, 255, 207);
  array[63] = FromRgb(255, 255, 255);
  array[64] = FromRgb(255, 200, 255);
  array[65] = FromRgb(255, 151, 255);
  array[66] = FromRgb(255, 104, 255);
  array[67] = FromRgb(255, 0, 255);
  array[68] = FromRgb(207, 0, 207);
  array[69] = FromRgb(96, 0, 96);
  array[70] = FromRgb(47, 96, 0);
  array[71] = FromRgb(0, 152, 0);
  array[72] = FromRgb(96, 255, 48);
  array[73] = FromRgb(144, 255, 96);
  array[74] = FromRgb(192, 255, 144);
  array[75] = FromRgb(255, 255, 207);
  array[76] = FromRgb(255, 200, 207);
  array[77] = FromRgb(255, 151, 207);
  array[78] = FromRgb(255, 96, 192);
  array[79] = FromRgb(255, 48, 207);
  array[80] = FromRgb(207, 0, 144);
  array[81] = FromRgb(144, 47, 144);
  array[82] = FromRgb(48, 48, 0);
  array[83] = FromRgb(96, 151, 0);
  array[84] = FromRgb(144, 255, 47);
  array[85] = FromRgb(207, 255, 96);
  array[86] = FromRgb(255, 255, 144);
  array[87] = FromRgb(255, 200, 144);
  array[88] = FromRgb(255, 152, 96);
  array[89] = FromRgb(255, 96, 144);
  array[90] = FromRgb(255, 48, 144);
  array[91] = FromRgb(207, 48, 144);
  array[92] = FromRgb(144, 0, 144);
  array[93] = FromRgb(96, 96, 47);
  array[94] = FromRgb(144, 200, 0);
  array[95] = FromRgb(192, 255, 57);
  array[96] = FromRgb(255, 255, 96);
  array[97] = FromRgb(255, 200, 96);
  array[98] = FromRgb(255, 152, 96);
  array[99] = FromRgb(255, 96, 96);
  array[100] = FromRgb(255, 0, 96);
  array[101] = FromRgb(207, 103, 144);
  array[102] = FromRgb(144, 48, 96);
  array[103] = FromRgb(144, 151, 96);
  array[104] = FromRgb(192, 200, 0);
  array[105] = FromRgb(255, 255, 0);
  array[106] = FromRgb(255, 200, 0);
  array[107] = FromRgb(255, 151, 47);
  array[108] = FromRgb(255, 103, 0);
  array[109] = FromRgb(255, 96, 96);
  array[110] = FromRgb(192, 0, 95);
  array[111] = FromRgb(96, 0, 47);
  array[112] = FromRgb(159, 103, 48);
  array[113] = FromRgb(207, 151, 0);
  array[114] = FromRgb(255, 151, 0);
  array[115] = FromRgb(192, 96, 0);
  array[116] = FromRgb(255, 48, 0);
  array[117] = FromRgb(255, 0, 0);
  array[118] = FromRgb(192, 0, 0);
  array[119] = FromRgb(144, 0, 47);
  array[120] = FromRgb(96, 48, 0);
  array[121] = FromRgb(144, 96, 0);
  array[122] = FromRgb(192, 48, 0);
  array[123] = FromRgb(144, 48, 0);
  array[124] = FromRgb(144, 0, 0);
  array[125] = FromRgb(127, 0, 0);
  array[126] = FromRgb(144, 48, 48);
  // The final eight entries, from white onward, fill columns 7 to 9 of row 12 and the five cells
  // of the short last row 13.
  array[127] = GetWhite();
  array[128] = GetBlack();
  array[129] = FromRgb(207, 200, 207);
  array[130] = FromRgb(144, 151, 144);
  array[131] = FromRgb(96, 103, 96);
  array[132] = FromRgb(192, 192, 192);
  array[133] = FromRgb(127, 127, 127);
  array[134] = FromRgb(48, 48, 48);
  return array;
 }

 /// <summary>
 /// Counterpart to AddColorChanged. It may set colorChanged to null, after which clicks only close
 /// the form.
 /// </summary>
 public void RemoveColorChanged(ColorChangedHandler handler)
 {
  colorChanged = (ColorChangedHandler)RemoveDelegate(colorChanged, handler);
 }

 /// <summary>
 /// These helpers take object and cast inside, so an argument of the wrong type throws
 /// InvalidCastException at run time instead of failing to compile.
 /// </summary>
 [MethodImpl(MethodImplOptions.NoInlining)]internal static object GetGraphics(object c){return ((PaintEventArgs)c).Graphics;}
 [MethodImpl(MethodImplOptions.NoInlining)]internal static object GetGrayPen(){return Pens.Gray;}
 [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetWidth(object c){return ((Control)c).Width;}
 [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetHeight(object c){return ((Control)c).Height;}
 [MethodImpl(MethodImplOptions.NoInlining)] internal static void DrawRectangle2(object c, object e, int g, int i, int j, int m){((Graphics)c).DrawRectangle((Pen)e,g,i,j,m);}
 [MethodImpl(MethodImplOptions.NoInlining)]internal static void DisposeObject(object c){((IDisposable)c).Dispose();}
 [MethodImpl(MethodImplOptions.NoInlining)]internal static void SuspendControlLayout(object c){((Control)c).SuspendLayout();}
 [MethodImpl(MethodImplOptions.NoInlining)]internal static void SetAutoScaleDimensions(object c, SizeF e){((ContainerControl)c).AutoScaleDimensions=e;}
 [MethodImpl(MethodImplOptions.NoInlining)]internal static void SetAutoScaleMode(object c, AutoScaleMode e){((ContainerControl)c).AutoScaleMode=e;}
 [MethodImpl(MethodImplOptions.NoInlining)]internal static void SetClientSize(object c, Size e){((Form)c).ClientSize=e;}
 [MethodImpl(MethodImplOptions.NoInlining)]internal static void SetFormBorderStyle(object c, FormBorderStyle e){((Form)c).FormBorderStyle=e;}
 [MethodImpl(MethodImplOptions.NoInlining)]internal static void SetMaximizeBox(object c, bool e){((Form)c).MaximizeBox=e;}
 [MethodImpl(MethodImplOptions.NoInlining)]internal static void SetMinimizeBox(object c, bool e){((Form)c).MinimizeBox=e;}
 [MethodImpl(MethodImplOptions.NoInlining)]internal static void SetControlName(object c, object e){((Control)c).Name=(string)e;}
 [MethodImpl(MethodImplOptions.NoInlining)]internal static void SetShowIcon(object c, bool e){((Form)c).ShowIcon=e;}
 [MethodImpl(MethodImplOptions.NoInlining)]internal static void SetShowInTaskbar(object c, bool e){((Form)c).ShowInTaskbar=e;}
 [MethodImpl(MethodImplOptions.NoInlining)]internal static void SetStartPosition(object c, FormStartPosition e){((Form)c).StartPosition=e;}
 [MethodImpl(MethodImplOptions.NoInlining)]internal static void SetText(object c, object e){((Control)c).Text=(string)e;}
 [MethodImpl(MethodImplOptions.NoInlining)]internal static void AddDeactivateHandler(object c, object e){((Form)c).Deactivate+=(EventHandler)e;}
 [MethodImpl(MethodImplOptions.NoInlining)]internal static void AddPaintHandler(object c, object e){((Control)c).Paint+=(PaintEventHandler)e;}
 [MethodImpl(MethodImplOptions.NoInlining)]internal static void ResumeControlLayout(object c, bool e){((Control)c).ResumeLayout(e);}

 /// <summary>
 /// Signature every subscriber must match: it receives the clicked swatch's color.
 /// </summary>
 internal delegate void ColorChangedHandler(Color color);
}
