/*
 * Wraps a rich text box in a user control that re-colours script text by rebuilding the whole RTF
 * document on every change, draws line numbers in a 50-pixel left padding, and keeps its own undo
 * and redo stacks of EditState snapshots. A text change flows from the inner box's TextChanged
 * event into Highlight, then onto the undo stack, then out to host handlers. The shared
 * __isUpdating flag stops the control's own writes to the box from re-entering that path. SetText
 * loads text without recording history. Undo and Redo move snapshots between the two stacks and
 * re-highlight.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using telvevik;
using telvevik.pikabot.botengine;

public sealed class UndoRichTextEditor : UserControl
{
    /// <summary>
    /// Win32 edit-control message ids sent through Core.SendMessage: total line count, start index
    /// of a line, line holding a character index, and the rich edit get and set scroll position
    /// pair.
    /// </summary>
    private const int EM_GETLINECOUNT = 186;
    private const int EM_LINEINDEX = 187;
    private const int EM_LINEFROMCHAR = 201;
    private const int EM_GETSCROLLPOS = 1245;
    private const int EM_SETSCROLLPOS = 1246;

    /// <summary>
    /// Friendly type names of every Condition and Effect type, filled once in the constructor;
    /// Highlight matches text against them only while __incondition or __ineffect is set.
    /// </summary>
    private string[] __conditions;
    private string[] __effects;
    /// <summary>
    /// Scanner state for Highlight, reset before each scanning pass and set or cleared as keywords,
    /// quotes and square brackets are met, so the colour of a character depends on everything
    /// before it. The flags ending in limit or naming a statement mark a keyword seen; those ending
    /// in block mark its bracket opened.
    /// </summary>
    private bool __inquote;
    private bool __inbracket;
    private bool __insettorandomlimit;
    private bool __insettorandomblock;
    private bool __insettoruntolimit;
    private bool __insettorunblock;
    private bool __intimelimit;
    private bool __intimelimitblock;
    private bool __inLog;
    private bool __inLogblock;
    private bool __inforeach;
    private bool __inforeachblock;
    private bool __inaction;
    private bool __inaddcondition;
    private bool __inaddeffect;
    private bool __incondition;
    private bool __ineffect;
    private bool __afterquote;
    /// <summary>
    /// True while this control writes to rtfBox itself, so rtfBox_TextChanged ignores the
    /// TextChanged that write raises instead of recursing or recording a false undo entry.
    /// </summary>
    private bool __isUpdating;
    private EventHandler __contentChanged;
    /// <summary>
    /// Set only for the duration of SetText, so loading text neither pushes undo state nor raises
    /// content-changed.
    /// </summary>
    private bool __isOpenedForReading;
    protected bool highlightingDisabled;
    private EventHandler __viewChanged;
    private EventHandler __entered;
    private EventHandler __left;
    private KeyEventHandler __keyReleased;
    protected bool isUpdating;
    private IContainer components;
    private telvevik.pikabot.controls.RichTextBox rtfBox;
    /// <summary>
    /// Text as it stood after the previous change; TextChanged pushes it before overwriting it, so
    /// each undo entry holds the text from before one change.
    /// </summary>
    private string __laststate = string.Empty;
    /// <summary>
    /// Newest snapshot on top. Every recorded user edit clears __redos, so redo is only possible
    /// straight after one or more Undo calls.
    /// </summary>
    private Stack<EditState> __undos = new Stack<EditState>();
    private Stack<EditState> __redos = new Stack<EditState>();

    public UndoRichTextEditor()
    {
        // Must run first so rtfBox exists before anything touches it.
        InitializeComponent();

        __conditions = FriendlyNameManager.GetTypeNames(typeof(telvevik.pikabot.botengine.conditions.Condition));
        __effects = FriendlyNameManager.GetTypeNames(typeof(telvevik.pikabot.botengine.effects.Effect));
    }

    /// <summary>
    /// True while a statement keyword has been met and not yet closed by its ] (or, for a variable
    /// action, by its ending character); Highlight then stops looking for new statement keywords.
    /// </summary>
    private bool IsInStatement()
    {
        return __insettorandomlimit || __insettoruntolimit || __inLog || __inforeach || __intimelimit || __inaction;
    }

    /// <summary>
    /// Case-insensitive match of keyword at index that also needs a whitespace character right
    /// after it; the length check keeps Substring inside the text. Example: keyword "log", text
    /// "Log [x]", index 0: first letters match, 7 &gt;= 0 + 4, "Log" equals "log" ignoring case,
    /// and index 3 is a space, so it returns true; "logx" fails the whitespace test.
    /// </summary>
    private bool IsKeywordAt(string keyword, string firstChar, string text, int index)
    {
        return firstChar.ToLower() == keyword.Substring(0, 1).ToLower() && text.Length >= index + (keyword.Length + 1) && text.Substring(index, keyword.Length).ToLower() == keyword.ToLower() && IsWhitespace(text.Substring(index + keyword.Length, 1));
    }

    /// <summary>
    /// Rebuilds the whole RTF document from rtfBox.Text in one pass, so cost grows with document
    /// length on every keystroke. Selection and scroll position are saved before the content is
    /// replaced and restored after, so the caret and view stay where the user left them.
    /// </summary>
    private void Highlight()
    {
        // RTF header and colour table shared by both output paths; keywords use \cf7 (the
        // 255,0,255 entry), condition and effect names \cf4 (the 0,128,0 entry), and \cf0 returns
        // to the default colour.
        const string START = @"{\rtf1\fbidis\ansi\ansicpg1252\deff0\deflang1033";
        const string COLORTABLE = @"{\colortbl ;\red255\green255\blue255;\red128\green128\blue128;\red255\green0\blue0;\red0\green128\blue0;\red255\green128\blue0;\red0\green0\blue255;\red255\green0\blue255;}";
        string CODE = ResourceStringLoader.GetString(-1425449794);
        const string END = "}";

        int selectionStart;
        int selectionLength;
        Point point;
        // When IsHighlightingDisabled() returns true, the document is reset to the fixed header
        // with no colour runs, the plain text is put back, and the method returns without
        // scanning.
        if (IsHighlightingDisabled())
        {
            selectionStart = rtfBox.SelectionStart;
            selectionLength = rtfBox.SelectionLength;
            point = GetScrollPosition();
            // Suppresses the two TextChanged events raised by setting Rtf and then Text.
            __isUpdating = true;
            Core.HaltDraw(rtfBox);

            // The text is read before Rtf is replaced, because the header-only document holds no
            // text, and is written back afterwards unformatted.
            string plainText = rtfBox.Text;
            rtfBox.Rtf = START + COLORTABLE + CODE + END;
            rtfBox.Text = plainText;

            rtfBox.SelectionStart = selectionStart;
            rtfBox.SelectionLength = selectionLength;
            SetScrollPosition(point);

            Core.ResumeDraw(rtfBox);
            rtfBox.Invalidate();
            __isUpdating = false;
            return;
        }

        // Clear every scanner flag so state from the previous pass can't carry over.
        __inquote = false;
        __inbracket = false;
        __insettorandomlimit = false;
        __insettorandomblock = false;
        __insettoruntolimit = false;
        __insettorunblock = false;
        __intimelimit = false;
        __intimelimitblock = false;
        __inLog = false;
        __inLogblock = false;
        __inforeach = false;
        __inforeachblock = false;
        __inaction = false;
        __inaddcondition = false;
        __inaddeffect = false;
        __incondition = false;
        __ineffect = false;
        __afterquote = false;

        string CODE2 = string.Empty;
        string text = rtfBox.Text;

        string currentChar;
        string lastchar = string.Empty;
        // Walks one character at a time; keyword branches advance i past the rest of the matched
        // word and the loop's own i++ steps past its last character.
        for (int i = 0; i < text.Length; i++)
        {
            currentChar = text.Substring(i, 1);
            // Empty at the last index, so the look-ahead comparisons below simply fail there.
            string nextchar = i == text.Length - 1 ? string.Empty : text.Substring(i + 1, 1);
            // A double quote followed by a backslash opens a quoted run: both characters are
            // consumed and neither is emitted, only a group close and a switch to colour 1.
            if (currentChar == "\"" && !__inbracket && nextchar == @"\")
            {
                __inquote = true;
                CODE2 += @"}\cf1 ";
                i += 1;
            }
            else if (currentChar == @"\" && __inquote && nextchar == "\"")
            {
                __inquote = false;
                CODE2 += @"\cf0{";
                i += 1;
            }
            else if (currentChar == "[" && lastchar != @"\" && !__inquote)
            {
                if (!__inbracket)
                {
                    __inbracket = true;
                    CODE2 += @" \b ";
                }
                else
                {
                    __inbracket = false;
                    CODE2 += @" }";
                }
            }
            else if (currentChar == @"\")
            {
                CODE2 += @" \\ ";
            }
            else if (!__inquote && !__inbracket)
            {
                // At top level, with no statement open, look for a statement start: first any
                // Variable.VariableType name, then the fixed keywords.
                if (!IsInStatement())
                {
                    bool found = false;
                    // The enum name list is rebuilt for every character scanned at top level;
                    // names are tried in the order Core.EnumToList returns them and the first
                    // match wins.
                    List<string> values = Core.EnumToList(Core.GetEnumValues(typeof(telvevik.pikabot.botengine.variables.Variable.VariableType)));
                    foreach (string typeName in values)
                    {
                        if (IsKeywordAt(typeName, currentChar, text, i))
                        {
                            found = true;
                            // A variable type name opens an action statement, which only the
                            // ending character checked further down closes.
                            __inaction = true;
                            CODE2 += @" \cf7 " + text.Substring(i, typeName.Length) + " \\cf0 ";
                            // Skip the rest of the name. Example: a 6-letter name at i = 10 sets i
                            // to 15, and the loop's i++ resumes at 16.
                            i += typeName.Length - 1;
                            break;
                        }
                    }

                    // continue skips the lastchar update at the bottom of the loop, so lastchar
                    // still holds the character before the name.
                    if (found)
                    {
                        continue;
                    }
                    else if (IsKeywordAt("foreach", currentChar, text, i))
                    {
                        __inforeach = true;
                        // Takes the keyword plus its following whitespace character; i += 7 and
                        // the loop increment then resume right after that whitespace.
                        CODE2 += @" \cf7 " + text.Substring(i, 8) + " \\cf0 ";
                        i += 7;
                    }
                    else if (IsKeywordAt("log", currentChar, text, i))
                    {
                        __inLog = true;
                        CODE2 += @" \cf7 " + text.Substring(i, 3) + " \\cf0 ";
                        i += 2;
                    }
                    else if (IsKeywordAt("settorandom", currentChar, text, i))
                    {
                        __insettorandomlimit = true;
                        CODE2 += @" \cf7 " + text.Substring(i, 9) + " \\cf0 ";
                        i += 8;
                    }
                    else if (IsKeywordAt("settorun", currentChar, text, i))
                    {
                        __insettoruntolimit = true;
                        CODE2 += @" \cf7 " + text.Substring(i, 6) + " \\cf0 ";
                        i += 5;
                    }
                    else if (IsKeywordAt("timelimit", currentChar, text, i))
                    {
                        __intimelimit = true;
                        CODE2 += @" \cf7 " + text.Substring(i, 7) + " \\cf0 ";
                        i += 6;
                    }
                    else
                    {
                        CODE2 += EscapeRtf(currentChar);
                    }
                }
                else if (__intimelimit && __afterquote && IsKeywordAt("to", currentChar, text, i))
                {
                    CODE2 += @" \cf4 " + text.Substring(i, 2) + " \\cf0 ";
                    i += 1;
                    __afterquote = false;
                }
                else if (__intimelimit && __afterquote && IsKeywordAt("limit", currentChar, text, i))
                {
                    CODE2 += @" \cf4 " + text.Substring(i, 3) + " \\cf0 ";
                    i += 2;
                    __afterquote = false;
                }
                else if (__intimelimitblock && IsKeywordAt(ResourceStringLoader.GetString(-1425471420), currentChar, text, i) && !__inaddcondition)
                {
                    __inaddcondition = true;
                    CODE2 += @" \cf7 " + text.Substring(i, 10) + " \\cf0 ";
                    i += 9;
                }
                else if (__intimelimitblock && IsKeywordAt(ResourceStringLoader.GetString(-1425466759), currentChar, text, i) && !__inaddeffect)
                {
                    __inaddeffect = true;
                    CODE2 += @" \cf7 " + text.Substring(i, 7) + " \\cf0 ";
                    i += 6;
                }
                else if (currentChar == ResourceStringLoader.GetString(-1425458934))
                {
                    if (__insettorandomlimit)
                    {
                        __incondition = true;
                    }
                    else if (__insettoruntolimit)
                    {
                        __ineffect = true;
                    }
                    else if (!__inaddcondition && !__inaddeffect && __intimelimit)
                    {
                        __afterquote = true;
                    }

                    CODE2 += EscapeRtf(currentChar);
                }
                else if (currentChar == ResourceStringLoader.GetString(-1425449474) && __inaction)
                {
                    __inaction = false;
                    CODE2 += EscapeRtf(currentChar);
                }
                else if (currentChar == "[")
                {
                    if (__insettorandomlimit)
                    {
                        __insettorandomblock = true;
                    }
                    else if (__insettoruntolimit)
                    {
                        __insettorunblock = true;
                    }
                    else if (__intimelimit)
                    {
                        __intimelimitblock = true;
                    }
                    else if (__inLog)
                    {
                        __inLogblock = true;
                    }
                    else if (__inforeach)
                    {
                        __inforeachblock = true;
                    }

                    CODE2 += " \\b " + EscapeRtf(currentChar) + @" \b0 ";
                }
                else if (currentChar == "]")
                {
                    if (__insettorandomlimit)
                    {
                        __insettorandomblock = false;
                        __insettorandomlimit = false;
                        __incondition = false;
                    }
                    else if (__insettoruntolimit)
                    {
                        __insettorunblock = false;
                        __insettoruntolimit = false;
                        __ineffect = false;
                    }
                    else if (__intimelimit)
                    {
                        if (__inaddcondition)
                        {
                            __inaddcondition = false;
                        }
                        else if (__inaddeffect)
                        {
                            __inaddeffect = false;
                        }
                        else
                        {
                            __intimelimitblock = false;
                            __intimelimit = false;
                        }
                    }
                    else if (__inLog)
                    {
                        __inLogblock = false;
                        __inLog = false;
                    }
                    else if (__inforeach)
                    {
                        __inforeachblock = false;
                        __inforeach = false;
                    }

                    CODE2 += " \\b " + EscapeRtf(currentChar) + @" \b0 ";
                }
                else
                {
                    bool found = false;
                    if (__incondition)
                    {
                        foreach (string condition in __conditions)
                        {
                            if (text.Length >= i + condition.Length && text.Substring(i, condition.Length).ToLower() == condition.ToLower())
                            {
                                found = true;
                                CODE2 += @" \cf4 " + condition + " \\cf0 ";
                                i += condition.Length - 1;
                                break;
                            }
                        }
                    }

                    if (__ineffect)
                    {
                        foreach (string effect in __effects)
                        {
                            if (text.Length >= i + effect.Length && text.Substring(i, effect.Length).ToLower() == effect.ToLower())
                            {
                                found = true;
                                CODE2 += @" \cf4 " + effect + " \\cf0 ";
                                i += effect.Length - 1;
                                break;
                            }
                        }
                    }

                    if (!found)
                    {
                        CODE2 += EscapeRtf(currentChar);
                    }
                }
            }
            else
            {
                CODE2 += EscapeRtf(currentChar);
            }

            // Two backslashes in a row set lastchar to null, so the second of the pair can't mark
            // a following [ as escaped. Example: in \\[ the bracket still toggles bold.
            if (currentChar == @"\" && lastchar == @"\")
            {
                lastchar = null;
            }
            else
            {
                lastchar = currentChar;
            }
        }

        // Selection and scroll are read only now, after scanning, right before the document is
        // replaced.
        selectionStart = rtfBox.SelectionStart;
        selectionLength = rtfBox.SelectionLength;
        Core.HaltDraw(rtfBox);

        point = GetScrollPosition();
        __isUpdating = true;
        // Fills the resource format string with the five parts; __isUpdating is on only around
        // this assignment, so the TextChanged it raises doesn't call Highlight again.
        rtfBox.Rtf = string.Format(ResourceStringLoader.GetString(-1425449558), START, COLORTABLE, CODE, CODE2, END);
        __isUpdating = false;

        rtfBox.SelectionStart = selectionStart;
        rtfBox.SelectionLength = selectionLength;
        SetScrollPosition(point);

        Core.ResumeDraw(rtfBox);
        rtfBox.Invalidate();
    }

    private string EscapeRtf(string value)
    {
        int code = Core.AscW(Convert.ToChar(value));
        if (code <= 31 || code >= 128)
        {
            return @"{\u" + code.ToString() + "?}";
        }

        value = value.Replace(@"\", @" \\ ");
        value = value.Replace("{", @"\{");
        value = value.Replace("}", @"\}");
        value = value.Replace("[", @" \b ");
        value = value.Replace("]", @" \b0 ");
        return value;
    }

    /// <summary>
    /// True if the string holds any whitespace; called with a single character it tests just that
    /// character, and an empty string gives false.
    /// </summary>
    private bool IsWhitespace(string value)
    {
        return System.Text.RegularExpressions.Regex.IsMatch(value, @"\s+");
    }

    /// <summary>
    /// The rich edit control writes its pixel scroll offset into point by reference; reading Handle
    /// creates the window handle if it doesn't exist yet.
    /// </summary>
    private Point GetScrollPosition()
    {
        Point point;
        point = new Point();
        Core.SendMessage(this.rtfBox.Handle, EM_GETSCROLLPOS, 0, ref point);
        return point;
    }

    private void SetScrollPosition(Point point)
    {
        Core.SendMessage(this.rtfBox.Handle, EM_SETSCROLLPOS, 0, ref point);
    }

    /// <summary>
    /// Counts lines as the control lays them out rather than by scanning for newline characters.
    /// </summary>
    public long GetLineCount(TextBoxBase textbox)
    {
        return Core.SendMessage(textbox.Handle, EM_GETLINECOUNT, 0, 0);
    }
    /// <summary>
    /// The message returns the zero-based line holding the caret index; +1 makes it one-based.
    /// </summary>
    public long GetCaretLine(TextBoxBase textbox)
    {
        return Core.SendMessage(textbox.Handle, EM_LINEFROMCHAR, textbox.SelectionStart, 0) + 1;
    }
    /// <summary>
    /// Passing -1 returns the index where the caret's line starts; the difference is a zero-based
    /// offset, made one-based. Example: line starting at 20, caret at 23 gives column 4.
    /// </summary>
    public long GetCaretColumn(TextBoxBase textbox)
    {
        return textbox.SelectionStart - Core.SendMessage(textbox.Handle, EM_LINEINDEX, -1, 0) + 1;
    }

    /// <summary>
    /// Draws the gutter inside the 50-pixel left padding: a dotted line at x 40 and right-aligned
    /// numbers every 16 pixels. The first number comes from the vertical scroll offset over the
    /// fixed 16-pixel line height. Example: scroll Y 160 gives 11 at the top, 12 at 16 pixels, and
    /// so on down the full height, whether or not those lines exist.
    /// </summary>
    private void ScriptCodeViewer_Paint(object sender, PaintEventArgs e)
    {
        Pen pen = new Pen(Color.FromArgb(0, 145, 75), 1);
        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        e.Graphics.DrawLine(pen, new Point(40, 0), new Point(40, Height));
        pen.Dispose();

        Font font = new Font("Courier New", 10);
        int fontheight = 16;
        int firstLineNumber = 1 + GetScrollPosition().Y / fontheight;
        for (int i = 0; i < Height; i += fontheight)
        {
            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
            format.Alignment = StringAlignment.Far;

            e.Graphics.DrawString(Convert.ToString(i / fontheight + firstLineNumber), font, Brushes.Green, new Rectangle(new Point(1, i), new Size(40, 12)), format);
            format.Dispose();
        }
        font.Dispose();
    }

    /// <summary>
    /// Synchronized instance methods lock on this control, so concurrent adds and removes can't
    /// lose a handler.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddContentChangedHandler(EventHandler handler)
    {
        __contentChanged += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveContentChangedHandler(EventHandler handler)
    {
        __contentChanged -= handler;
    }

    /// <summary>
    /// Order matters: Highlight runs first, then the undo entry records __laststate with the
    /// current selection and scroll, then __laststate is updated. During SetText undo and
    /// content-changed are skipped, but __laststate is still updated, so the first edit after
    /// loading can be undone back to the loaded text.
    /// </summary>
    private void rtfBox_TextChanged(object sender, EventArgs e)
    {
        if (__isUpdating)
        {
            return;
        }

        Highlight();
        if (!__isOpenedForReading)
        {
            __undos.Push(new EditState(__laststate, rtfBox.SelectionStart, rtfBox.SelectionLength, GetScrollPosition()));
            __redos.Clear();
        }
        __laststate = rtfBox.Text;
        if (!__isOpenedForReading && __contentChanged != null)
        {
            __contentChanged(this, e);
        }
    }

    /// <summary>
    /// Also wired to SelectionChanged, so caret moves as well as scrolling repaint the gutter and
    /// raise view-changed; only the left 50-pixel strip is invalidated.
    /// </summary>
    private void rtfBox_VScroll(object sender, EventArgs e)
    {
        Invalidate(new Rectangle(new Point(0, 0), new Size(50, Height)));
        if (__viewChanged != null)
        {
            __viewChanged(this, e);
        }
    }

    public string GetText()
    {
        return rtfBox.Text;
    }
    /// <summary>
    /// The assignment raises TextChanged synchronously while __isOpenedForReading is set; both
    /// stacks are cleared afterwards so the loaded text starts with no history.
    /// </summary>
    public void SetText(string text)
    {
        __isOpenedForReading = true;
        rtfBox.Text = text;
        __isOpenedForReading = false;
        this.__undos.Clear();
        this.__redos.Clear();
    }
    public bool IsHighlightingDisabled()
    {
        return highlightingDisabled;
    }
    /// <summary>
    /// Re-runs Highlight at once so the new setting shows without waiting for an edit.
    /// </summary>
    public void SetHighlightingDisabled(bool value)
    {
        highlightingDisabled = value;
        Highlight();
    }
    public long CaretLine()
    {
        return GetCaretLine(rtfBox);
    }
    public long CaretColumn()
    {
        return GetCaretColumn(rtfBox);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddViewChangedHandler(EventHandler handler)
    {
        __viewChanged += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveViewChangedHandler(EventHandler handler)
    {
        __viewChanged -= handler;
    }

    /// <summary>
    /// Colours whatever text was set before the control was first shown.
    /// </summary>
    private void ScriptCodeViewer_Load(object sender, EventArgs e)
    {
        Highlight();
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddEnteredHandler(EventHandler handler)
    {
        __entered += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveEnteredHandler(EventHandler handler)
    {
        __entered -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddLeftHandler(EventHandler handler)
    {
        __left += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveLeftHandler(EventHandler handler)
    {
        __left -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddKeyReleasedHandler(KeyEventHandler handler)
    {
        __keyReleased += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveKeyReleasedHandler(KeyEventHandler handler)
    {
        __keyReleased -= handler;
    }

    /// <summary>
    /// Entered and left handlers get rtfBox as sender, while key-released, view-changed and
    /// content-changed handlers get this control.
    /// </summary>
    private void rtfBox_Enter(object sender, EventArgs e)
    {
        if (__entered != null)
        {
            __entered(sender, e);
        }
    }

    private void rtfBox_Leave(object sender, EventArgs e)
    {
        if (__left != null)
        {
            __left(sender, e);
        }
    }

    private void rtfBox_KeyUp(object sender, KeyEventArgs e)
    {
        if (__keyReleased != null)
        {
            __keyReleased(this, e);
        }
    }

    public bool CanUndo()
    {
        return this.__undos.Count > 0;
    }
    public bool CanRedo()
    {
        return this.__redos.Count > 0;
    }
    /// <summary>
    /// The current state goes onto the redo stack before the popped snapshot is applied. Text is
    /// set with __isUpdating on, so no undo entry is pushed and redo isn't cleared; __laststate is
    /// synced so the next edit records the restored text. Snapshot selection and scroll are applied
    /// after Highlight, which would otherwise restore the position left by the Text assignment.
    /// Content-changed handlers are not raised here.
    /// </summary>
    public void Undo()
    {
        if (this.__undos.Count > 0)
        {
            EditState item = this.__undos.Pop();
            this.__redos.Push(new EditState(rtfBox.Text, rtfBox.SelectionStart, rtfBox.SelectionLength, GetScrollPosition()));

            Core.HaltDraw(rtfBox);

            __isUpdating = true;
            rtfBox.Text = item.Text;
            this.__laststate = rtfBox.Text;
            __isUpdating = false;
            Highlight();

            rtfBox.SelectionStart = item.SelectionStart;
            rtfBox.SelectionLength = item.SelectionLength;
            SetScrollPosition(item.ScrollPosition);

            Core.ResumeDraw(rtfBox);
            rtfBox.Invalidate();
        }
    }
    /// <summary>
    /// Mirror of Undo with the two stacks swapped.
    /// </summary>
    public void Redo()
    {
        if (this.__redos.Count > 0)
        {
            EditState item = this.__redos.Pop();
            this.__undos.Push(new EditState(rtfBox.Text, rtfBox.SelectionStart, rtfBox.SelectionLength, GetScrollPosition()));

            Core.HaltDraw(rtfBox);

            __isUpdating = true;
            rtfBox.Text = item.Text;
            this.__laststate = rtfBox.Text;
            __isUpdating = false;
            Highlight();

            rtfBox.SelectionStart = item.SelectionStart;
            rtfBox.SelectionLength = item.SelectionLength;
            SetScrollPosition(item.ScrollPosition);

            Core.ResumeDraw(rtfBox);
            rtfBox.Invalidate();
        }
    }

    /// <summary>
    /// The setter copies the colour into rtfBox so the gutter area and the text area always match.
    /// </summary>
    public override Color BackColor
    {
        get
        {
            return base.BackColor;
        }
        set
        {
            base.BackColor = value;
            rtfBox.BackColor = BackColor;
        }
    }
    /// <summary>
    /// HasTintedBackground reports this tint, since it tests for any colour other than white.
    /// </summary>
    internal void SetReadOnlyAppearance()
    {
        rtfBox.ReadOnly = true;
        rtfBox.BackColor = Color.FromArgb(236, 233, 216);
        BackColor = rtfBox.BackColor;
    }
    internal void SetEditableAppearance()
    {
        rtfBox.ReadOnly = false;
        rtfBox.BackColor = Color.White;
        BackColor = rtfBox.BackColor;
    }
    public bool HasTintedBackground()
    {
        return BackColor != Color.White;
    }

    /// <summary>
    /// Pushes the current text, selection and scroll as an undo entry before assigning the new
    /// text, then puts the scroll offset read beforehand back.
    /// </summary>
    internal void ReplaceTextUndoable(string text)
    {
        Point point = GetScrollPosition();
        __undos.Push(new EditState(rtfBox.Text, rtfBox.SelectionStart, rtfBox.SelectionLength, GetScrollPosition()));
        rtfBox.Text = text;
        SetScrollPosition(point);
    }
    public int GetSelectionStart()
    {
        return rtfBox.SelectionStart;
    }
    public void SetSelectionStart(int value)
    {
        rtfBox.SelectionStart = value;
    }
    public int GetSelectionLength()
    {
        return rtfBox.SelectionLength;
    }
    public void SetSelectionLength(int value)
    {
        rtfBox.SelectionLength = value;
    }
    public string GetSelectedText()
    {
        return rtfBox.SelectedText;
    }
    /// <summary>
    /// Replacing the selection raises TextChanged, which re-highlights and records an undo entry.
    /// </summary>
    public void SetSelectedText(string value)
    {
        rtfBox.SelectedText = value;
    }
    internal void ScrollCaretIntoView()
    {
        rtfBox.ScrollToCaret();
    }

    protected override void Dispose(bool disposing)
    {
        // components is only disposed when non-null, since InitializeComponent never creates it.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// rtfBox fills the area inside the 50-pixel left padding, which stays free for the gutter
    /// drawn by ScriptCodeViewer_Paint; SelectionChanged reuses rtfBox_VScroll.
    /// </summary>
    private void InitializeComponent()
    {
        this.rtfBox = new telvevik.pikabot.controls.RichTextBox();
        this.SuspendLayout();
        // 
        // rtfBox
        // 
        this.rtfBox.AcceptsTab = true;
        this.rtfBox.BackColor = System.Drawing.Color.White;
        this.rtfBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.rtfBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rtfBox.HideSelection = false;
        this.rtfBox.Location = new System.Drawing.Point(50, 0);
        this.rtfBox.Name = "rtfBox";
        this.rtfBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
        this.rtfBox.Size = new System.Drawing.Size(124, 134);
        this.rtfBox.TabIndex = 1;
        this.rtfBox.Text = "";
        this.rtfBox.VScroll += new System.EventHandler(this.rtfBox_VScroll);
        this.rtfBox.SelectionChanged += new System.EventHandler(this.rtfBox_VScroll);
        this.rtfBox.Enter += new System.EventHandler(this.rtfBox_Enter);
        this.rtfBox.Leave += new System.EventHandler(this.rtfBox_Leave);
        this.rtfBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rtfBox_KeyUp);
        this.rtfBox.TextChanged += new System.EventHandler(this.rtfBox_TextChanged);
        // 
        // UndoRichTextEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Controls.Add(this.rtfBox);
        this.DoubleBuffered = true;
        this.Name = "ScriptCodeViewer";
        this.Padding = new System.Windows.Forms.Padding(50, 0, 0, 0);
        this.Size = new System.Drawing.Size(174, 134);
        this.Load += new System.EventHandler(this.ScriptCodeViewer_Load);
        this.Paint += new System.Windows.Forms.PaintEventHandler(this.ScriptCodeViewer_Paint);
        this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// Snapshot of one undo or redo step: full text, selection and pixel scroll offset, held in
    /// plain mutable fields and created only by this control.
    /// </summary>
    private sealed class EditState
    {
        public string Text;
        public int SelectionStart;
        public int SelectionLength;
        public Point ScrollPosition;

        public EditState(string text, int selectionStart, int selectionLength, Point scrollPosition)
        {
            Text = text;
            SelectionStart = selectionStart;
            SelectionLength = selectionLength;
            ScrollPosition = scrollPosition;
        }
    }
}
