using System;
namespace Dbasic.EnhancedControls
{
	/// <summary>
	/// A control that joins its own events to subs (see b4p.AddRuntimeEvent).
	/// </summary>
	public interface IEnhancedControl
	{
		void AddRunTimeEvent(string eventName, string subName);
	}

	/// <summary>
	/// What every value of b4p.htStreams is; CloseProgram closes them.
	/// </summary>
	public interface IStream
	{
		void Close();
	}

	/// <summary>
	/// The type of b4p.numbersCompare; nothing calls a member of it.
	/// </summary>
	public class CCompareNumbers
	{
	}

	/// <summary>
	/// Joins the events of controls to the subs of b4p.htSubs.
	/// </summary>
	public class CEnhancedObject
	{
		public System.Collections.Hashtable htShemotAzamim = new System.Collections.Hashtable();
		private b4p b4p;

		public CEnhancedObject(b4p b4p)
		{
			this.b4p = b4p;
		}

		/// <summary>
		/// Joins each event of the control that has a sub named after the control and the event in
		/// lower case, e.g. "_button1_click".
		/// </summary>
		public void AddEvents(object control, string name)
		{
			foreach (System.Reflection.EventInfo ei in control.GetType().GetEvents())
			{
				string subName = name + "_" + ei.Name.ToLower();
				if (b4p.htSubs.ContainsKey(subName))
					AddRunTimeEvent(control, name, ei.Name, subName);
			}
		}

		/// <summary>
		/// Joins the named event of the control to the named sub of htSubs.
		/// </summary>
		public void AddRunTimeEvent(object control, string name, string eventName, string subName)
		{
			System.Reflection.EventInfo ei = control.GetType().GetEvent(eventName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
			ei.AddEventHandler(control, Delegate.CreateDelegate(ei.EventHandlerType, new CEvent(b4p, name, subName), typeof(CEvent).GetMethod("Raise")));
		}

		/// <summary>
		/// One joined event: sets b4p.sender to the control's name, then runs the sub if htSubs holds it.
		/// </summary>
		private class CEvent
		{
			private b4p b4p;
			private string name, subName;

			public CEvent(b4p b4p, string name, string subName)
			{
				this.b4p = b4p;
				this.name = name;
				this.subName = subName;
			}

			public void Raise(object sender, EventArgs e)
			{
				b4p.sender = name;
				if (b4p.htSubs[subName] is b4p.del0)
					((b4p.del0)b4p.htSubs[subName])();
			}
		}
	}

	public class Other
	{
		public Other(b4p b4p)
		{
		}

		/// <summary>
		/// "true" exactly for the text that double.Parse(text, b4p.cul) takes, else "false".
		/// </summary>
		public string IsNumber(string text)
		{
			double d;
			if (double.TryParse(text, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, b4p.cul, out d))
				return "true";
			return "false";
		}
	}

	/// <summary>
	/// A window of the program. graphics draws on the bitmap that the form shows as its background.
	/// </summary>
	public class CEnhancedForm : System.Windows.Forms.Form
	{
		public string name;
		public b4p b4p;
		public System.Drawing.Graphics graphics;

		/// <summary>
		/// The client area, 240 by 268, holds the layout of initialize, whose controls reach x=230
		/// and y=257.
		/// </summary>
		public CEnhancedForm(b4p b4p)
		{
			this.b4p = b4p;
			ClientSize = new System.Drawing.Size(240, 268);
			BackgroundImage = new System.Drawing.Bitmap(Width, Height);
			graphics = System.Drawing.Graphics.FromImage(BackgroundImage);
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this, name);
		}

		/// <summary>
		/// The first form shown becomes mainForm, and closing it ends the program through
		/// CloseProgram. Other forms close without ending it.
		/// </summary>
		public void show()
		{
			if (b4p.mainForm == null)
			{
				b4p.mainForm = this;
				FormClosed += delegate { b4p.CloseProgram(); };
			}
			b4p.shownForm = this;
			Show();
		}
	}

	public class CEnhancedButton : System.Windows.Forms.Button
	{
		public string name;
		public b4p b4p;

		/// <summary>
		/// Under Mono a 9 point caption needs a 23 pixel high button unless the padding is taken
		/// back, and the buttons of initialize are 22 high.
		/// </summary>
		public CEnhancedButton(b4p b4p)
		{
			this.b4p = b4p;
			Padding = new System.Windows.Forms.Padding(-1);
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this, name);
		}
	}

	public class CEnhancedLabel : System.Windows.Forms.Label
	{
		public string name;
		public b4p b4p;

		public CEnhancedLabel(b4p b4p)
		{
			this.b4p = b4p;
		}
	}

	public class CEnhancedTextBox : System.Windows.Forms.TextBox
	{
		public string name;
		public b4p b4p;

		public CEnhancedTextBox(b4p b4p)
		{
			this.b4p = b4p;
		}

		public bool multiline
		{
			get { return Multiline; }
			set { Multiline = value; }
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this, name);
		}
	}

	public class CEnhancedMenu : System.Windows.Forms.MenuItem
	{
		public string name;
		public b4p b4p;

		public CEnhancedMenu(b4p b4p)
		{
			this.b4p = b4p;
		}

		/// <summary>
		/// Puts the entry on the menu of the form registered in htControls under formName, giving
		/// the form a main menu when it has none.
		/// </summary>
		public void AddToObject(string formName)
		{
			CEnhancedForm form = (CEnhancedForm)b4p.htControls[formName];
			System.Drawing.Size clientSize = form.ClientSize;
			if (form.Menu == null)
				form.Menu = new System.Windows.Forms.MainMenu();
			form.Menu.MenuItems.Add(this);
			// Mono takes the menu bar out of the client area once the window exists, so the window
			// is made now and then sized for the client area it had.
			IntPtr handle = form.Handle;
			form.ClientSize = clientSize;
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this, name);
		}
	}
}
