/*
 * Builds a single window with an input box, twelve output boxes and a Calculate button, and for
 * each fixed discount shows the input multiplied by one minus that rate. The constructor creates
 * helper objects and then calls initialize. initialize registers each handler as a del0 in htSubs
 * under its name, builds every control and registers it in htControls. _globals and _app_start
 * then run, and Application.Run enters the message loop if shownForm was set by then. Every
 * handler routes its exceptions to ShowError. CloseProgram sets quitFlag, so that any later
 * ShowError call returns at once without asking the user.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dbasic.EnhancedControls;
using System.Reflection;
using System.Windows.Forms;
namespace Dbasic
{
    /// <summary>
    /// One instance holds all runtime state; every control is constructed with this instance, so
    /// controls and handlers share the tables and flags below.
    /// </summary>
    public class b4p
	{
		public System.Collections.CaseInsensitiveComparer caseNotCompare;
		public System.Collections.Comparer caseCompare;
		public CCompareNumbers numbersCompare;
		/// <summary>
		/// Created in the constructor before initialize runs; _button1_click calls it, so it is
		/// null until the constructor reaches that point.
		/// </summary>
		private Other Other= null;


		/// <summary>
		/// When set, _button2_click and a No answer in ShowError close this form instead of calling
		/// CloseProgram directly; CloseProgram never calls Close on it.
		/// </summary>
		public CEnhancedForm mainForm = null;
		/// <summary>
		/// Application.Run in the constructor only starts when this is non-null after _app_start;
		/// CloseProgram resets it to null.
		/// </summary>
		public CEnhancedForm shownForm = null;
		public System.Drawing.Color transColor = System.Drawing.Color.Violet;
		public System.Drawing.SolidBrush foreBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Violet);
		public CEnhancedObject CEnhancedObject = null;
		public string dateFormat, timeFormat;
		/// <summary>
		/// Once true, ShowError returns true without showing a dialog, so any handler that fails
		/// afterwards exits silently. Set by CloseProgram and by the user answering No.
		/// </summary>
		public bool quitFlag = false;

		/// <summary>
		/// Maps each handler name to a del0 delegate. Hashtable.Add throws on a duplicate key, so
		/// each name can be registered only once.
		/// </summary>
		public System.Collections.Hashtable htSubs = new System.Collections.Hashtable();
		/// <summary>
		/// Keyed by the same string assigned to each control's name field; AddRuntimeEvent looks
		/// controls up here and CloseProgram walks it to close, stop and dispose them.
		/// </summary>
		public System.Collections.Hashtable htControls = new System.Collections.Hashtable();
		public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
		public string sender = "";
		/// <summary>
		/// CloseProgram casts every value to IStream, so only IStream objects may be stored here or
		/// the cast throws during shutdown.
		/// </summary>
		public System.Collections.Hashtable htStreams = new System.Collections.Hashtable();

		/// <summary>
		/// Set in the constructor to the folder of the running assembly, with any file:\ prefix
		/// removed.
		/// </summary>
		public string b4pdir;String[] var_args;
		/// <summary>
		/// en-US with useUserOverride false, so the double parsing and formatting in _button1_click
		/// always use '.' as the decimal separator whatever the device settings; "12.5" parses as
		/// 12.5, while "12,5" reads the comma as a thousands separator and gives 125.
		/// </summary>
		public static System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("en-US", false);
		string[] localVars = null;

		System.Random rnd = new Random();
		/// <summary>
		/// Holds the text "true" or "false"; the constructor switches it to "false" only when the
		/// code base had a file:\ prefix and the platform is not WinCE.
		/// </summary>
		string cPPC = "true";

		/// <summary>
		/// The whole program lifetime runs inside the constructor; Main returns once
		/// Application.Run ends or the constructor has shown its load error.
		/// </summary>
		static void Main(string[] args)
		{
			new b4p(args);
		}

		/// <summary>
		/// Controls that implement IEnhancedControl attach the event themselves; any other object
		/// is handed with its name to CEnhancedObject. An unknown name yields null from the table,
		/// which fails the type test and goes down the second path.
		/// </summary>
		private void AddRuntimeEvent(string name, string eventName, string subName)
		{
			if (htControls[name] is IEnhancedControl)
				((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
			else
				CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
		}

		/// <summary>
		/// Plain ordinal string equality, except that "" and "0" count as equal in either order.
		/// Example: ("0","") and ("","0") give true, but ("0.0","") and ("0","0.0") give false,
		/// because no numeric conversion is done.
		/// </summary>
		public bool CompareEqual(string rSide, string lSide) 
		{
			if ((lSide == "" && rSide == "0") || (lSide == "0" && rSide == ""))
				return true; // null and zero are equal
			else
				return (lSide == rSide);
		}

		/// <summary>
		/// Returns true when the caller should leave its sub and false when it may carry on; in the
		/// handlers below both results end with the empty string being returned.
		/// </summary>
		public bool ShowError(Exception ex, string subName)
		{
			// Resets any wait cursor so that the dialog below is usable.
			Cursor.Current=Cursors.Default;
			if (quitFlag)
				return true; //Jump out of sub
			// Only timers that were running are disabled and remembered, so that they do not tick
			// while the modal box pumps messages, and so that timers the program had already
			// stopped stay stopped when the others are restarted.
			System.Collections.ArrayList alTimers = new System.Collections.ArrayList();
			foreach (System.Collections.DictionaryEntry de in htControls)
			{
				object oTimer = de.Value;
				if (oTimer is System.Windows.Forms.Timer && ((System.Windows.Forms.Timer)oTimer).Enabled)
				{
					((System.Windows.Forms.Timer)oTimer).Enabled = false;
					alTimers.Add(oTimer);
				}
			}
			// Yes is the default button, so pressing Enter continues the program.
			if (MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?", "Basic4ppc", MessageBoxButtons.YesNo, MessageBoxIcon.Error,MessageBoxDefaultButton.Button1) == DialogResult.No)
			{
				// Set before closing, so that handlers failing during the close return without
				// prompting again.
				quitFlag = true;
				if (mainForm != null)
					mainForm.Close();
				return true;// Jump out of sub.
			}
			else
			{
				// Restarts exactly the timers stopped above; on a No answer they stay disabled.
				foreach (System.Windows.Forms.Timer tm in alTimers)
				{
					tm.Enabled = true;
				}				
				return false; // Don't jump out of sub
			}

		}
		/// <summary>
		/// Can be reached from _button2_click when no main form exists, and possibly from other
		/// shutdown paths; the early quitFlag assignment keeps any later ShowError call from
		/// showing a dialog.
		/// </summary>
		public void CloseProgram()
		{
			// Done first so calling CloseProgram multiple times wont close again.
			quitFlag=true;
			
			shownForm=null;
			// htShemotAzamim is cleared only when it is non-null.
			if (CEnhancedObject.htShemotAzamim!=null) CEnhancedObject.htShemotAzamim.Clear();

			// Every stream is closed before the table is emptied; a failing Close is not caught
			// here and would stop the rest of the shutdown.
			foreach (System.Collections.DictionaryEntry st in htStreams)
			{
				((IStream)st.Value).Close();
			}

			htStreams.Clear();

			foreach (System.Collections.DictionaryEntry o in htControls)
			{
				object oData = o.Value;
				if (oData is CEnhancedForm)
				{
					// Every other form is closed, but the main form is skipped here; like any
					// other control it can still be disposed below.
					if (oData!=mainForm) ((CEnhancedForm)oData).Close();
				}
				else if (oData is System.Windows.Forms.Timer)
				{
					((System.Windows.Forms.Timer)oData).Enabled=false;
				}
				// Dispose errors are swallowed, so one failing control does not stop the remaining
				// ones from being released.
				try
				{
					if (oData != null && oData is IDisposable) ((IDisposable)oData).Dispose();
				}
				catch
				{
				}
			}
			htControls.Clear();
			// Forces a collection after all references in the two tables have been dropped.
			GC.Collect();
			Cursor.Current=Cursors.Default;
		}
		private string _globals()
		{
			try { 
				
				return "";
			} catch(Exception _e) { if (ShowError(_e, "_globals")) return ""; }
			return "";
		}
		/// <summary>
		/// Fills all twelve result boxes from the one input value. When Other.IsNumber returns the
		/// text "false", the input is replaced by "0", so every box then shows 0. Any other result
		/// goes straight to double.Parse, and a parse failure ends in ShowError.
		/// </summary>
		private string _button1_click()
		{
			try { 
				if (Other.IsNumber(_inputvalue.Text) == "false") {
					_inputvalue.Text = "0";
				}
				// Each row parses the input text again and multiplies it by one minus its rate.
				// Example with input "200": 5% gives 190, 25% gives 150, 50% gives 100 and 90%
				// gives 20.
				_calc5.Text = (double.Parse(_inputvalue.Text,cul) * 0.95).ToString(cul);
				_calc10.Text = (double.Parse(_inputvalue.Text,cul) * 0.9).ToString(cul);
				_calc15.Text = (double.Parse(_inputvalue.Text,cul) * 0.85).ToString(cul);
				_calc20.Text = (double.Parse(_inputvalue.Text,cul) * 0.8).ToString(cul);
				_calc25.Text = (double.Parse(_inputvalue.Text,cul) * 0.75).ToString(cul);
				_calc30.Text = (double.Parse(_inputvalue.Text,cul) * 0.7).ToString(cul);
				_calc40.Text = (double.Parse(_inputvalue.Text,cul) * 0.6).ToString(cul);
				_calc50.Text = (double.Parse(_inputvalue.Text,cul) * 0.5).ToString(cul);
				_calc60.Text = (double.Parse(_inputvalue.Text,cul) * 0.4).ToString(cul);
				_calc70.Text = (double.Parse(_inputvalue.Text,cul) * 0.3).ToString(cul);
				_calc80.Text = (double.Parse(_inputvalue.Text,cul) * 0.2).ToString(cul);
				_calc90.Text = (double.Parse(_inputvalue.Text,cul) * 0.1).ToString(cul);
				return "";
			} catch(Exception _e) { if (ShowError(_e, "_button1_click")) return ""; }
			return "";
		}
		/// <summary>
		/// Shows the form first and then clears the input box, so the first Calculate press sees an
		/// empty string.
		/// </summary>
		private string _app_start()
		{
			try { 
				_form1.show();
				_inputvalue.Text = "";
				return "";
			} catch(Exception _e) { if (ShowError(_e, "_app_start")) return ""; }
			return "";
		}
		/// <summary>
		/// Shows a fixed information box with only an OK button; it changes no state.
		/// </summary>
		private string _menu1_click()
		{
			try { 
				MessageBox.Show("by Sample Author", "SaleCalculator v.1.0", MessageBoxButtons.OK, MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
				return "";
			} catch(Exception _e) { if (ShowError(_e, "_menu1_click")) return ""; }
			return "";
		}
		 /// <summary>
		 /// With a main form, closing it is left to the form's own shutdown path; without one,
		 /// CloseProgram is called directly.
		 /// </summary>
		 private string _button2_click()
		{
			try { 
				if (mainForm != null)
					mainForm.Close();
				else
					CloseProgram();
				return "";
			} catch(Exception _e) { if (ShowError(_e, "_button2_click")) return ""; }
			return "";
		}
		/// <summary>
		/// One field per control, all assigned in initialize; they are null before it runs, so no
		/// handler may run earlier.
		/// </summary>
		CEnhancedForm _form1= null;
		 CEnhancedButton _button2= null;
		 CEnhancedLabel _label13= null;
		 CEnhancedLabel _label12= null;
		 CEnhancedLabel _label11= null;
		 CEnhancedLabel _label10= null;
		 CEnhancedLabel _label9= null;
		 CEnhancedLabel _label8= null;
		 CEnhancedLabel _label7= null;
		 CEnhancedLabel _label6= null;
		 CEnhancedLabel _label5= null;
		 CEnhancedLabel _label4= null;
		 CEnhancedLabel _label3= null;
		 CEnhancedLabel _label2= null;
		 CEnhancedLabel _label1= null;
		 CEnhancedTextBox _calc5= null;
		 CEnhancedTextBox _calc90= null;
		 CEnhancedTextBox _calc80= null;
		 CEnhancedTextBox _calc70= null;
		 CEnhancedTextBox _calc60= null;
		 CEnhancedTextBox _calc50= null;
		 CEnhancedTextBox _calc40= null;
		 CEnhancedTextBox _calc30= null;
		 CEnhancedTextBox _calc25= null;
		 CEnhancedTextBox _calc20= null;
		 CEnhancedTextBox _calc15= null;
		 CEnhancedButton _button1= null;
		 CEnhancedTextBox _calc10= null;
		 CEnhancedTextBox _inputvalue= null;
		 CEnhancedMenu _menu1= null;
		 /// <summary>
		 /// Handler signatures by argument count, each returning a string; every handler shown here
		 /// takes no arguments and is stored as del0.
		 /// </summary>
		 public delegate string del0();
		 public delegate string del1(string a);
		 public delegate string del2(string a, string b);
		 public delegate string del3(string a, string b, string c);
		 /// <summary>
		 /// Registers the handlers, then creates each control, sets its position, size, text,
		 /// colors and 9-point font, adds it to _form1 and registers it in htControls under its
		 /// name. Any exception here, such as a duplicate key, aborts the constructor into its
		 /// load-error dialog.
		 /// </summary>
		 private void initialize()
		{
			// Each key is a control name followed by an event name, as in _button1 plus _click.
			htSubs.Add("_button2_click", new del0(_button2_click));
			htSubs.Add("_menu1_click", new del0(_menu1_click));
			htSubs.Add("_app_start", new del0(_app_start));
			htSubs.Add("_button1_click", new del0(_button1_click));
			htSubs.Add("_globals", new del0(_globals));
			// The form is created first because every later control is added to its Controls
			// collection and the menu attaches to it by name.
			_form1 = new CEnhancedForm(this);
			_form1.name = "_form1";
			_form1.Text = "Sale Calculator";
			// Colors are packed ARGB integers; the labels reuse this value so that their
			// background matches the form.
			_form1.BackColor = System.Drawing.Color.FromArgb(-2302756);
			// Paints the background into the form's graphics at the form's current size.
			_form1.graphics.FillRectangle(new System.Drawing.SolidBrush(_form1.BackColor), 0, 0, _form1.Width, _form1.Height);
			_form1.AddEvents();
			htControls.Add("_form1", _form1);
			 // Positions are in pixels. Left-column labels at 10 pair with boxes at 40 (5% to
			 // 30%), and right-column labels at 125 pair with boxes at 155 (40% to 90%). Rows are
			 // 25 apart from Top 35 to 160, and a label and its box share the same Top.
			 _button2 = new CEnhancedButton(this);
			 _button2.name = "_button2";
			 _button2.Left = 85;
			 _button2.Top = 235;
			 _button2.Width = 75;
			 _button2.Height = 22;
			 _button2.Text = "Exit";
			 _button2.BackColor = System.Drawing.Color.FromArgb(-128);
			 _button2.ForeColor = System.Drawing.Color.FromArgb(-65536);
			 _button2.Enabled =  true;
			 _button2.Visible = true;
			 // Keeps the current font name and style and changes only the size, to 9.
			 _button2.Font = new System.Drawing.Font(  _button2.Font.Name, 9,  _button2.Font.Style); 
			 _button2.AddEvents();
			_form1.Controls.Add(_button2);
			htControls.Add("_button2", _button2);
			 // Labels are created without an AddEvents call, unlike the buttons and text boxes.
			 _label13 = new CEnhancedLabel(this);
			 _label13.name = "_label13";
			 _label13.Left = 20;
			 _label13.Top = 195;
			 _label13.Width = 205;
			 _label13.Height = 35;
			 _label13.Text = "Sale Calculator shows the value to pay after discounted percentage.";
			 _label13.BackColor = System.Drawing.Color.FromArgb(-2302756);
			 _label13.ForeColor = System.Drawing.Color.FromArgb(-16777056);
			 _label13.Enabled =  true;
			 _label13.Visible = true;
			 _label13.Font = new System.Drawing.Font(  _label13.Font.Name, 9,  _label13.Font.Style); 
			_form1.Controls.Add(_label13);
			htControls.Add("_label13", _label13);
			 _label12 = new CEnhancedLabel(this);
			 _label12.name = "_label12";
			 _label12.Left = 125;
			 _label12.Top = 160;
			 _label12.Width = 30;
			 _label12.Height = 20;
			 _label12.Text = "90%";
			 _label12.BackColor = System.Drawing.Color.FromArgb(-2302756);
			 _label12.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _label12.Enabled =  true;
			 _label12.Visible = true;
			 _label12.Font = new System.Drawing.Font(  _label12.Font.Name, 9,  _label12.Font.Style); 
			_form1.Controls.Add(_label12);
			htControls.Add("_label12", _label12);
			 _label11 = new CEnhancedLabel(this);
			 _label11.name = "_label11";
			 _label11.Left = 125;
			 _label11.Top = 135;
			 _label11.Width = 30;
			 _label11.Height = 20;
			 _label11.Text = "80%";
			 _label11.BackColor = System.Drawing.Color.FromArgb(-2302756);
			 _label11.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _label11.Enabled =  true;
			 _label11.Visible = true;
			 _label11.Font = new System.Drawing.Font(  _label11.Font.Name, 9,  _label11.Font.Style); 
			_form1.Controls.Add(_label11);
			htControls.Add("_label11", _label11);
			 _label10 = new CEnhancedLabel(this);
			 _label10.name = "_label10";
			 _label10.Left = 125;
			 _label10.Top = 110;
			 _label10.Width = 30;
			 _label10.Height = 20;
			 _label10.Text = "70%";
			 _label10.BackColor = System.Drawing.Color.FromArgb(-2302756);
			 _label10.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _label10.Enabled =  true;
			 _label10.Visible = true;
			 _label10.Font = new System.Drawing.Font(  _label10.Font.Name, 9,  _label10.Font.Style); 
			_form1.Controls.Add(_label10);
			htControls.Add("_label10", _label10);
			 _label9 = new CEnhancedLabel(this);
			 _label9.name = "_label9";
			 _label9.Left = 125;
			 _label9.Top = 85;
			 _label9.Width = 30;
			 _label9.Height = 20;
			 _label9.Text = "60%";
			 _label9.BackColor = System.Drawing.Color.FromArgb(-2302756);
			 _label9.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _label9.Enabled =  true;
			 _label9.Visible = true;
			 _label9.Font = new System.Drawing.Font(  _label9.Font.Name, 9,  _label9.Font.Style); 
			_form1.Controls.Add(_label9);
			htControls.Add("_label9", _label9);
			 _label8 = new CEnhancedLabel(this);
			 _label8.name = "_label8";
			 _label8.Left = 125;
			 _label8.Top = 60;
			 _label8.Width = 30;
			 _label8.Height = 20;
			 _label8.Text = "50%";
			 _label8.BackColor = System.Drawing.Color.FromArgb(-2302756);
			 _label8.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _label8.Enabled =  true;
			 _label8.Visible = true;
			 _label8.Font = new System.Drawing.Font(  _label8.Font.Name, 9,  _label8.Font.Style); 
			_form1.Controls.Add(_label8);
			htControls.Add("_label8", _label8);
			 _label7 = new CEnhancedLabel(this);
			 _label7.name = "_label7";
			 _label7.Left = 125;
			 _label7.Top = 35;
			 _label7.Width = 30;
			 _label7.Height = 20;
			 _label7.Text = "40%";
			 _label7.BackColor = System.Drawing.Color.FromArgb(-2302756);
			 _label7.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _label7.Enabled =  true;
			 _label7.Visible = true;
			 _label7.Font = new System.Drawing.Font(  _label7.Font.Name, 9,  _label7.Font.Style); 
			_form1.Controls.Add(_label7);
			htControls.Add("_label7", _label7);
			 _label6 = new CEnhancedLabel(this);
			 _label6.name = "_label6";
			 _label6.Left = 10;
			 _label6.Top = 160;
			 _label6.Width = 30;
			 _label6.Height = 20;
			 _label6.Text = "30%";
			 _label6.BackColor = System.Drawing.Color.FromArgb(-2302756);
			 _label6.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _label6.Enabled =  true;
			 _label6.Visible = true;
			 _label6.Font = new System.Drawing.Font(  _label6.Font.Name, 9,  _label6.Font.Style); 
			_form1.Controls.Add(_label6);
			htControls.Add("_label6", _label6);
			 _label5 = new CEnhancedLabel(this);
			 _label5.name = "_label5";
			 _label5.Left = 10;
			 _label5.Top = 135;
			 _label5.Width = 30;
			 _label5.Height = 20;
			 _label5.Text = "25%";
			 _label5.BackColor = System.Drawing.Color.FromArgb(-2302756);
			 _label5.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _label5.Enabled =  true;
			 _label5.Visible = true;
			 _label5.Font = new System.Drawing.Font(  _label5.Font.Name, 9,  _label5.Font.Style); 
			_form1.Controls.Add(_label5);
			htControls.Add("_label5", _label5);
			 _label4 = new CEnhancedLabel(this);
			 _label4.name = "_label4";
			 _label4.Left = 10;
			 _label4.Top = 110;
			 _label4.Width = 30;
			 _label4.Height = 20;
			 _label4.Text = "20%";
			 _label4.BackColor = System.Drawing.Color.FromArgb(-2302756);
			 _label4.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _label4.Enabled =  true;
			 _label4.Visible = true;
			 _label4.Font = new System.Drawing.Font(  _label4.Font.Name, 9,  _label4.Font.Style); 
			_form1.Controls.Add(_label4);
			htControls.Add("_label4", _label4);
			 _label3 = new CEnhancedLabel(this);
			 _label3.name = "_label3";
			 _label3.Left = 10;
			 _label3.Top = 85;
			 _label3.Width = 30;
			 _label3.Height = 20;
			 _label3.Text = "15%";
			 _label3.BackColor = System.Drawing.Color.FromArgb(-2302756);
			 _label3.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _label3.Enabled =  true;
			 _label3.Visible = true;
			 _label3.Font = new System.Drawing.Font(  _label3.Font.Name, 9,  _label3.Font.Style); 
			_form1.Controls.Add(_label3);
			htControls.Add("_label3", _label3);
			 _label2 = new CEnhancedLabel(this);
			 _label2.name = "_label2";
			 _label2.Left = 10;
			 _label2.Top = 60;
			 _label2.Width = 30;
			 _label2.Height = 20;
			 _label2.Text = "10%";
			 _label2.BackColor = System.Drawing.Color.FromArgb(-2302756);
			 _label2.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _label2.Enabled =  true;
			 _label2.Visible = true;
			 _label2.Font = new System.Drawing.Font(  _label2.Font.Name, 9,  _label2.Font.Style); 
			_form1.Controls.Add(_label2);
			htControls.Add("_label2", _label2);
			 _label1 = new CEnhancedLabel(this);
			 _label1.name = "_label1";
			 _label1.Left = 10;
			 _label1.Top = 35;
			 _label1.Width = 30;
			 _label1.Height = 20;
			 _label1.Text = "5%";
			 _label1.BackColor = System.Drawing.Color.FromArgb(-2302756);
			 _label1.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _label1.Enabled =  true;
			 _label1.Visible = true;
			 _label1.Font = new System.Drawing.Font(  _label1.Font.Name, 9,  _label1.Font.Style); 
			_form1.Controls.Add(_label1);
			htControls.Add("_label1", _label1);
			 // Result boxes are single-line with a white background; they get AddEvents like the
			 // input box.
			 _calc5 = new CEnhancedTextBox(this);
			 _calc5.name = "_calc5";
			 _calc5.Left = 40;
			 _calc5.Top = 35;
			 _calc5.Width = 75;
			 _calc5.Height = 22;
			 _calc5.Text = "";
			 _calc5.BackColor = System.Drawing.Color.FromArgb(-1);
			 _calc5.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _calc5.Enabled =  true;
			 _calc5.Visible = true;
			 _calc5.Font = new System.Drawing.Font(  _calc5.Font.Name, 9,  _calc5.Font.Style); 
			 _calc5.multiline = false;
			 _calc5.AddEvents();
			_form1.Controls.Add(_calc5);
			htControls.Add("_calc5", _calc5);
			 _calc90 = new CEnhancedTextBox(this);
			 _calc90.name = "_calc90";
			 _calc90.Left = 155;
			 _calc90.Top = 160;
			 _calc90.Width = 75;
			 _calc90.Height = 22;
			 _calc90.Text = "";
			 _calc90.BackColor = System.Drawing.Color.FromArgb(-1);
			 _calc90.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _calc90.Enabled =  true;
			 _calc90.Visible = true;
			 _calc90.Font = new System.Drawing.Font(  _calc90.Font.Name, 9,  _calc90.Font.Style); 
			 _calc90.multiline = false;
			 _calc90.AddEvents();
			_form1.Controls.Add(_calc90);
			htControls.Add("_calc90", _calc90);
			 _calc80 = new CEnhancedTextBox(this);
			 _calc80.name = "_calc80";
			 _calc80.Left = 155;
			 _calc80.Top = 135;
			 _calc80.Width = 75;
			 _calc80.Height = 22;
			 _calc80.Text = "";
			 _calc80.BackColor = System.Drawing.Color.FromArgb(-1);
			 _calc80.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _calc80.Enabled =  true;
			 _calc80.Visible = true;
			 _calc80.Font = new System.Drawing.Font(  _calc80.Font.Name, 9,  _calc80.Font.Style); 
			 _calc80.multiline = false;
			 _calc80.AddEvents();
			_form1.Controls.Add(_calc80);
			htControls.Add("_calc80", _calc80);
			 _calc70 = new CEnhancedTextBox(this);
			 _calc70.name = "_calc70";
			 _calc70.Left = 155;
			 _calc70.Top = 110;
			 _calc70.Width = 75;
			 _calc70.Height = 22;
			 _calc70.Text = "";
			 _calc70.BackColor = System.Drawing.Color.FromArgb(-1);
			 _calc70.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _calc70.Enabled =  true;
			 _calc70.Visible = true;
			 _calc70.Font = new System.Drawing.Font(  _calc70.Font.Name, 9,  _calc70.Font.Style); 
			 _calc70.multiline = false;
			 _calc70.AddEvents();
			_form1.Controls.Add(_calc70);
			htControls.Add("_calc70", _calc70);
			 _calc60 = new CEnhancedTextBox(this);
			 _calc60.name = "_calc60";
			 _calc60.Left = 155;
			 _calc60.Top = 85;
			 _calc60.Width = 75;
			 _calc60.Height = 22;
			 _calc60.Text = "";
			 _calc60.BackColor = System.Drawing.Color.FromArgb(-1);
			 _calc60.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _calc60.Enabled =  true;
			 _calc60.Visible = true;
			 _calc60.Font = new System.Drawing.Font(  _calc60.Font.Name, 9,  _calc60.Font.Style); 
			 _calc60.multiline = false;
			 _calc60.AddEvents();
			_form1.Controls.Add(_calc60);
			htControls.Add("_calc60", _calc60);
			 _calc50 = new CEnhancedTextBox(this);
			 _calc50.name = "_calc50";
			 _calc50.Left = 155;
			 _calc50.Top = 60;
			 _calc50.Width = 75;
			 _calc50.Height = 22;
			 _calc50.Text = "";
			 _calc50.BackColor = System.Drawing.Color.FromArgb(-1);
			 _calc50.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _calc50.Enabled =  true;
			 _calc50.Visible = true;
			 _calc50.Font = new System.Drawing.Font(  _calc50.Font.Name, 9,  _calc50.Font.Style); 
			 _calc50.multiline = false;
			 _calc50.AddEvents();
			_form1.Controls.Add(_calc50);
			htControls.Add("_calc50", _calc50);
			 _calc40 = new CEnhancedTextBox(this);
			 _calc40.name = "_calc40";
			 _calc40.Left = 155;
			 _calc40.Top = 35;
			 _calc40.Width = 75;
			 _calc40.Height = 22;
			 _calc40.Text = "";
			 _calc40.BackColor = System.Drawing.Color.FromArgb(-1);
			 _calc40.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _calc40.Enabled =  true;
			 _calc40.Visible = true;
			 _calc40.Font = new System.Drawing.Font(  _calc40.Font.Name, 9,  _calc40.Font.Style); 
			 _calc40.multiline = false;
			 _calc40.AddEvents();
			_form1.Controls.Add(_calc40);
			htControls.Add("_calc40", _calc40);
			 _calc30 = new CEnhancedTextBox(this);
			 _calc30.name = "_calc30";
			 _calc30.Left = 40;
			 _calc30.Top = 160;
			 _calc30.Width = 75;
			 _calc30.Height = 22;
			 _calc30.Text = "";
			 _calc30.BackColor = System.Drawing.Color.FromArgb(-1);
			 _calc30.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _calc30.Enabled =  true;
			 _calc30.Visible = true;
			 _calc30.Font = new System.Drawing.Font(  _calc30.Font.Name, 9,  _calc30.Font.Style); 
			 _calc30.multiline = false;
			 _calc30.AddEvents();
			_form1.Controls.Add(_calc30);
			htControls.Add("_calc30", _calc30);
			 _calc25 = new CEnhancedTextBox(this);
			 _calc25.name = "_calc25";
			 _calc25.Left = 40;
			 _calc25.Top = 135;
			 _calc25.Width = 75;
			 _calc25.Height = 22;
			 _calc25.Text = "";
			 _calc25.BackColor = System.Drawing.Color.FromArgb(-1);
			 _calc25.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _calc25.Enabled =  true;
			 _calc25.Visible = true;
			 _calc25.Font = new System.Drawing.Font(  _calc25.Font.Name, 9,  _calc25.Font.Style); 
			 _calc25.multiline = false;
			 _calc25.AddEvents();
			_form1.Controls.Add(_calc25);
			htControls.Add("_calc25", _calc25);
			 _calc20 = new CEnhancedTextBox(this);
			 _calc20.name = "_calc20";
			 _calc20.Left = 40;
			 _calc20.Top = 110;
			 _calc20.Width = 75;
			 _calc20.Height = 22;
			 _calc20.Text = "";
			 _calc20.BackColor = System.Drawing.Color.FromArgb(-1);
			 _calc20.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _calc20.Enabled =  true;
			 _calc20.Visible = true;
			 _calc20.Font = new System.Drawing.Font(  _calc20.Font.Name, 9,  _calc20.Font.Style); 
			 _calc20.multiline = false;
			 _calc20.AddEvents();
			_form1.Controls.Add(_calc20);
			htControls.Add("_calc20", _calc20);
			 _calc15 = new CEnhancedTextBox(this);
			 _calc15.name = "_calc15";
			 _calc15.Left = 40;
			 _calc15.Top = 85;
			 _calc15.Width = 75;
			 _calc15.Height = 22;
			 _calc15.Text = "";
			 _calc15.BackColor = System.Drawing.Color.FromArgb(-1);
			 _calc15.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _calc15.Enabled =  true;
			 _calc15.Visible = true;
			 _calc15.Font = new System.Drawing.Font(  _calc15.Font.Name, 9,  _calc15.Font.Style); 
			 _calc15.multiline = false;
			 _calc15.AddEvents();
			_form1.Controls.Add(_calc15);
			htControls.Add("_calc15", _calc15);
			 // The Calculate button sits on the input row, at Top 10, beside the input box.
			 _button1 = new CEnhancedButton(this);
			 _button1.name = "_button1";
			 _button1.Left = 155;
			 _button1.Top = 10;
			 _button1.Width = 75;
			 _button1.Height = 22;
			 _button1.Text = "Calculate";
			 _button1.BackColor = System.Drawing.Color.FromArgb(-128);
			 _button1.ForeColor = System.Drawing.Color.FromArgb(-16777056);
			 _button1.Enabled =  true;
			 _button1.Visible = true;
			 _button1.Font = new System.Drawing.Font(  _button1.Font.Name, 9,  _button1.Font.Style); 
			 _button1.AddEvents();
			_form1.Controls.Add(_button1);
			htControls.Add("_button1", _button1);
			 _calc10 = new CEnhancedTextBox(this);
			 _calc10.name = "_calc10";
			 _calc10.Left = 40;
			 _calc10.Top = 60;
			 _calc10.Width = 75;
			 _calc10.Height = 22;
			 _calc10.Text = "";
			 _calc10.BackColor = System.Drawing.Color.FromArgb(-1);
			 _calc10.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _calc10.Enabled =  true;
			 _calc10.Visible = true;
			 _calc10.Font = new System.Drawing.Font(  _calc10.Font.Name, 9,  _calc10.Font.Style); 
			 _calc10.multiline = false;
			 _calc10.AddEvents();
			_form1.Controls.Add(_calc10);
			htControls.Add("_calc10", _calc10);
			 // The input box uses a background color different from the result boxes.
			 _inputvalue = new CEnhancedTextBox(this);
			 _inputvalue.name = "_inputvalue";
			 _inputvalue.Left = 40;
			 _inputvalue.Top = 10;
			 _inputvalue.Width = 75;
			 _inputvalue.Height = 22;
			 _inputvalue.Text = "";
			 _inputvalue.BackColor = System.Drawing.Color.FromArgb(-8323200);
			 _inputvalue.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			 _inputvalue.Enabled =  true;
			 _inputvalue.Visible = true;
			 _inputvalue.Font = new System.Drawing.Font(  _inputvalue.Font.Name, 9,  _inputvalue.Font.Style); 
			 _inputvalue.multiline = false;
			 _inputvalue.AddEvents();
			_form1.Controls.Add(_inputvalue);
			htControls.Add("_inputvalue", _inputvalue);
			 // The menu is not added to Controls; AddToObject receives the form's name string
			 // rather than a reference.
			 _menu1 = new CEnhancedMenu(this);
			 _menu1.name = "_menu1";
			 _menu1.Text = "About";
			 _menu1.Enabled =  true;
			 _menu1.Checked = false;
			_menu1.AddToObject("_form1");
			 _menu1.AddEvents();
			htControls.Add("_menu1", _menu1);
		}

/// <summary>
/// The order matters: helpers first, then the directory, then the controls, then the startup subs,
/// and the message loop last.
/// </summary>
public b4p(string[] args)
		{
			try
			{
				var_args=args;
				CEnhancedObject = new CEnhancedObject(this);
				Other  = new Other (this);
				dateFormat = "MM/dd/yyyy";
				timeFormat = "HH:mm";
				// CodeBase is a URI string; a resulting directory that begins with file:\ loses
				// those six characters, so file:\C:\app becomes C:\app.
				b4pdir = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
				if (b4pdir.StartsWith(@"file:\"))
				{
					b4pdir = b4pdir.Remove(0, 6);
					if (System.Environment.OSVersion.Platform != System.PlatformID.WinCE)
						cPPC = "false";
				}

				// initialize must run before _globals and _app_start, because _app_start uses
				// _form1 and _inputvalue.
				initialize();_globals();
				_app_start();
				// Blocks until the shown form closes; if no form was shown, the constructor
				// returns and the program ends.
				if (shownForm != null) Application.Run(shownForm);
				
			}
			catch (Exception _e)
			{
				// Reached only by exceptions outside the handlers' own try blocks, such as a
				// failure in initialize; the program exits after this box is dismissed.
				MessageBox.Show("Error loading program.\n" + _e.Message,"Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
			}
		}
		}
}
