/*
 * Immutable pairing of a status kind with optional text, built by PacketHandler from buddy status
 * packets and rendered for display by ToString. Apart from NotLoggedIn (0) and Any, StatusType
 * values are distinct single bits from 1 to 16384. Symbol attributes hold the status codes, and
 * Description holds display names.
 */
using System;
using System.ComponentModel;

namespace telvevik.pikabot
{
	public class UserStatus
	{
		public enum StatusType : short
		{
			[Description("Not Logged In")]
			NotLoggedIn = 0,
			[Description("Any")]
			Any = short.MaxValue,            
			[Symbol("0")]           
			[Description("Available")]
			Available = 1,              
			[Symbol("999")]
			[Description("Idle")]           
			Idle = 2,                   
			[Symbol("9")]
			[Description("Stepped Out")]           
			SteppedOut = 4,             
			[Symbol("1")]
			[Description("Be Right Back")]           
			BeRightBack = 8,            
			[Symbol("4")]
			[Description("Not At My Desk")]           
			NotAtMyDesk = 16,           
			[Symbol("3")]
			[Description("Not At Home")]           
			NotAtHome = 32,             
			[Symbol("5")]
			[Description("Not In The Office")]           
			NotInTheOffice = 64,        
			[Symbol("6")]
			[Description("On The Phone")]           
			OnThePhone = 128,           
			[Symbol("7")]
			[Description("On Vacation")]           
			OnVacation = 256,           
			[Symbol("8")]
			[Description("Out To Lunch")]           
			OutToLunch = 512,           
			[Symbol("-99")]
			[Description("Offline")]           
			Offline = 1024,             
			/// <summary>
			/// Mobile, OpenTalk and Radio share code 99, so the code alone does not tell them
			/// apart. PacketHandler separates them using keys 47, 187 and 137.
			/// </summary>
			[Symbol("99")]
			[Description("I'm Mobile")]           
			Mobile = 2048,              
			[Symbol("99")]
			[Description("Open Talk")]           
			OpenTalk = 4096,            
			[Symbol("99")]
			[Description("Radio")]           
			Radio = 8192,               
			[Symbol("2")]
			[Description("Busy")]           
			Busy = 16384                
		}

		private StatusType _Type;
		private string _Message;

		public UserStatus(StatusType Type, string Message)
		{
			_Type = Type;
			_Message = Message;
		}

		/// <summary>
		/// Uses an empty message, which ToString treats as having no custom text.
		/// </summary>
		public UserStatus(StatusType Type) : this(Type, "")
		{ }

		public StatusType Type
		{
			get { return _Type; }
		}

		public string Message
		{
			get { return _Message; }
		}

		public override string ToString()
		{
			// Fixed states return their display text. Available and Busy show the custom message
			// when there is one, with Busy falling back to "Busy". Offline, NotLoggedIn and Radio
			// give an empty string. Any, or a value outside the enum, reaches the default and
			// throws.
			switch (_Type)
			{
				case StatusType.Available:
					return (_Message == "" ? "" : _Message);
				
				case StatusType.BeRightBack:
					return "Be Right Back";
				
				case StatusType.Busy:
					return (_Message == "" ? "Busy" : _Message);
				
				case StatusType.Idle:
					if (_Message == "") return "Idle";
					else
					{
						// Idle text is read as seconds: "90" gives "Idle for 00:01:30". Zero,
						// negative or unparsable text gives plain "Idle".
						try
						{
							int iIdleTime = Convert.ToInt32(_Message);
							if (iIdleTime > 0)
							{
								TimeSpan ts = new TimeSpan(0, 0, iIdleTime);
								return "Idle for " + ts.ToString();
							}
							else return "Idle";
						}
						catch { return "Idle"; }
					}
				
				case StatusType.Mobile:
					return "I'm Mobile";
				
				case StatusType.NotAtHome:
					return "Not At Home";
				
				case StatusType.NotAtMyDesk:
					return "Not At My Desk";
				
				case StatusType.NotInTheOffice:
					return "Not In The Office";
				
				case StatusType.NotLoggedIn:
				case StatusType.Offline:
					return "";
				
				case StatusType.OnThePhone:
					return "On The Phone";
				
				case StatusType.OnVacation:
					return "On Vacation";
				
				case StatusType.OpenTalk:
					// An empty message still yields "Open Talk: " with nothing after the colon.
					return "Open Talk: " + _Message;
				
				case StatusType.OutToLunch:
					return "Out To Lunch";
				
				case StatusType.Radio:
					return "";//I don't want bot saying on radio. Seems annoying.
				
				case StatusType.SteppedOut:
					return "Stepped Out";
				
				default:
					throw new Exception("Unknown Status");
			}
		}
	}
}
