using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace NorneLor.Controls
{
	/// <summary>
	/// A led.
	/// </summary>
	[ ToolboxBitmap( typeof( Led ) )]
	public class Led : System.Windows.Forms.UserControl
	{
		// selected color for off-state
		Color	offColor;

		// selected color for on-state
		Color	onColor;

		// state of led
		bool	on;

		private System.Windows.Forms.Timer tmrBlinking;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Defaults: red when on, dark red when off, not blinking, 500 ms interval from the
		/// designer. Clicking toggles the state.
		/// </summary>
		public Led()
		{
			InitializeComponent();

			// init colors
			onColor	 = Color.Red;
			offColor = Color.DarkRed; 
			
			// init default state
			on		 = false;

			// Standardtext der LED anzeigen
			this.Text = "Led";

			//Wenn der Text der LED gesetzt wird, wird ein Update des Controls veranlasst
			this.TextChanged+=new EventHandler(Led_TextChanged);

			//Wenn einmal auf das Led Control geklickt wird, soll dieser seinen Status
			//wechseln
			this.Click+=new EventHandler(Led_Click);
		}


		private void Led_Click(object sender, EventArgs e)
		{
			On= ! On;
		}
		private void Led_TextChanged(object sender, EventArgs e)
		{
			// The caption is drawn in OnLedPaint, so a text change needs a repaint.
			this.Invalidate();
		}
		

		/// <summary>
		/// paints the control
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnLedPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
            //Rechteck der Led Möglichst groß zeichnen
			Rectangle	rectLed = ClientRectangle;

            //Seitenlänge berechnen
            int left = Convert.ToInt32(Math.Round(rectLed.Height * 0.4 / 2));

			// make the led a square
            rectLed.Height = Convert.ToInt32(Math.Round(rectLed.Height * 0.6));
			
            //Seitenlänge soll gleich der Höhe sein
            rectLed.Width = rectLed.Height;
			
            //Abstand als X Position hernehmen
			rectLed.X = left;

            //Abstand als Y Position hernehmen
			rectLed.Y = left;
			
			//Hier wird der Status an der LED geändert
			Color ledColor = on ? onColor : offColor;

			// creates a solid color brush
			SolidBrush ledBrush = new SolidBrush(ledColor);


            // The brushes and the pen made in each paint are never disposed, so every repaint
            // creates new GDI objects.
            SolidBrush brushBlack = new SolidBrush(Color.Black);

            Pen borderPen = new Pen(Color.Black);

            borderPen.Width = 3.0f;
			
			//Kreis wird mit dem ledBrush gemalt
			e.Graphics.FillEllipse(ledBrush, rectLed );
			
			//Rand wird mit schwarzer Farbe gemalt
			e.Graphics.DrawEllipse(borderPen, rectLed );

			//Texteingabe auf der LED
            //Textbox beginnt rechts neben dem Kreis
			rectLed.X += rectLed.Width + 3;

            //Text nur Zeichnen, falls vorhanden
			if ( this.Text != "" )
			{
				// The caption starts 3 pixels right of the circle and is measured with 5 pixels of
				// slack. For a 22 px high control the circle is 13 px (0.6 × 22) at offset 4 (0.2
				// × 22), so the text starts at x = 20.
				SizeF textSize = new SizeF();
				
				// calculate textsize
                textSize = e.Graphics.MeasureString(this.Text, this.Font);
                rectLed.Width = Convert.ToInt32( textSize.Width + 5 );

				// draw the text
				e.Graphics.DrawString( this.Text, this.Font, brushBlack, rectLed );

				// if autosize selected - resize
                if (AutoSize) {
                    // With AutoSize on, the width is reset while painting, to the end of the text
                    // plus 10 pixels; this can trigger another paint.
                    this.Width = rectLed.X + rectLed.Width + 10;
                }
			}
		}
		
		/// <summary>
		/// Blinking is the timer itself: each tick flips On, so the visible state changes every
		/// BlinkInterval milliseconds.
		/// </summary>
		[Category( "LedValues" ),
		Description( "Set this porperty to true if you want a blinking led")]
		public bool IsBlinking
		{
			get 
			{ 
				// get the timer value
				return tmrBlinking.Enabled; 
			}

			set   
			{ 
				// set the timer value
				if ( tmrBlinking.Enabled != value )
					tmrBlinking.Enabled = value; 
			}
		}

		[Description("Specifies the color for the off-state of the led"),
		Category( "LedValues" )]
		public Color OffColor
		{
			get 
			{ 
				// get the color for the off state
				return offColor; 
			}

			set  
			{ 
				// set the color for the off state
				if ( offColor != value )
				{
					offColor = value; 
					Invalidate();
				}
			}
		}

		[Category( "LedValues" ),
		Description( "Specifies the state of the led" )]
		public bool On
		{
			get 
			{ 
				// get the current state
				return on; 
			}

			// Repaints only on a real change; the timer and clicks come through here too.
			set  
			{ 
				// set the led state
				if ( on != value )
				{
					on = value; 
					Invalidate();
				}
			}
		}

		[Description("Specifies the color for the on-state of the led"),
		Category( "LedValues" )]
		public Color OnColor
		{
			get 
			{ 
				// get the color for the on state
				return onColor; 
			}

			set  
			{ 
				// set the color for the on state
				if ( onColor != value )
				{
					onColor = value;
					Invalidate();
				}
			}
		}

		private void OnBlink(object sender, System.EventArgs e)
		{
			// toggle state
			On = ! On;
		}

		[Description("Specifies the interval in which the led turns it's state."),
		Category( "LedValues" )]
		public int BlinkInterval
		{
			get 
			{ 
				// get the timer interval value
				return tmrBlinking.Interval; 
			}

			// Timer Interval must be positive; zero or less throws from the timer.
			set 
			{ 
				// set timer interval value
				if ( tmrBlinking.Interval != value )
					tmrBlinking.Interval = value; 
			}

		}

        /// <summary>
        /// Alias for Text, shown in the LedValues category; setting it repaints through
        /// TextChanged.
        /// </summary>
        [Description("Specifies the text of the led"),
        Category("LedValues")]
        public string LedText {
            get {
                return Text;
            }

            set {
                Text = value;
            }
        }




		/// <summary>
		/// The blink timer is in components, so disposing here stops it.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.tmrBlinking = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tmrBlinking
            // 
            this.tmrBlinking.Interval = 500;
            this.tmrBlinking.Tick += new System.EventHandler(this.OnBlink);
            // 
            // Led
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Name = "Led";
            this.Size = new System.Drawing.Size(70, 22);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnLedPaint);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
