using System;
using System.Collections.Generic;
using NorneLor.Diagnose;
using System.Net;
using NorneLor.Common;
using System.IO;
using System.Reflection;

namespace NorneLor.Communication.Telegrams
{
	/// <summary>
	/// Decodes raw buffers from registered endpoints into Telegram instances, keyed by the telegram
	/// number held in the first two bytes.
	/// </summary>
	public class TelegramFactory
	{
		protected Dictionary<IPEndPoint, CommunicationPartner> knownSender;

		/// <summary>
		/// KnownTelegrams
		///	Registrierung der einzelnen Telegrammtypen (TlgNo, Type)
		/// </summary>
		protected Dictionary<string, Type> knownTelegrams;

		private bool acceptAnySender;

		/// <summary>
		/// TelegramFactory Failures werden nur gemeldet, wenn der Schalter auf true steht
		/// ReportUnknownSender
		///		if true			->	An exception is thrown if a telegram from unregistered sender is received
		///	Can be useful for debugging but its a performance problem in production systems
		///	default is false
		/// </summary>
		private bool reportUnknownSender = false;
		/// <summary>
		/// Constructor called from inheritants
		/// </summary>
		public TelegramFactory()
		{
			// Both dictionaries must exist before RegisterTelegram runs below.
			knownTelegrams = new Dictionary<string, Type>();
			knownSender = new Dictionary<IPEndPoint, CommunicationPartner>();

			// Telegram factory will accept only telegrams from known senders
			AcceptAnySender = false;

			// 499 ist der LifeCheck, somit für das Grundverständnis in der Factory abgelegt
			RegisterTelegram("499", typeof(TlgLifeCheckReq));

			// und die Antwort auf den LifeCheck
			RegisterTelegram("999", typeof(TlgLifeCheckAnswer));
		}

		/// <summary>
		/// returns the telegram as instance the event handler that is knows who sent the telegram
		/// </summary>
		/// <param name="aBuffer"></param>
		/// <param name="sender"></param>
		/// <returns></returns>
		public virtual Telegram BuildTelegram(byte[] aBuffer, IPEndPoint sender)
		{
			Telegram tlg = null;
			UInt16 tlgNo = 0;

			try
			{
				CommunicationPartner cp;

				// With AcceptAnySender every new endpoint is stored permanently as binary without
				// swap, so the dictionary grows by one entry per distinct address and port.
				if (AcceptAnySender)
				{
					if (knownSender.TryGetValue(sender, out cp) == false)
					{
						RegisterSender(sender, false, TelegramType.Binary);
					}
				}

				if (knownSender == null)
				{
					string message = String.Format("Dictionary for known senders is empty!");

					throw new TelegramFactoryException(message, sender);
				}

				// und wenn einem der am Auge vorbeifliegt hat man halt Pech
				if (knownSender.TryGetValue(sender, out cp) == false)
				{
					// Unknown senders are dropped before any parsing, so no log entry is written
					// unless ReportUnknownSender is true.
					if (reportUnknownSender == false)
					{
						// silent return
						return null;
					}
					else
					{
						string message = String.Format("Sender {0} does not belong to the known senders!", sender);

						throw new TelegramFactoryException(message, sender);
					}
				}

				switch (cp.TlgType)
				{
					case TelegramType.Binary:
						// Reads the first two bytes in machine byte order (little-endian on x86);
						// a buffer shorter than two bytes throws and ends up as a null return.
						tlgNo = BitConverter.ToUInt16(aBuffer, 0);

						break;
					case TelegramType.ASCII:
						throw new TelegramFactoryException("ASCII telegrams are not implemented yet", sender);

					case TelegramType.Unknown:
						throw new TelegramFactoryException("Telegram type is unknown", sender);

					default:
						throw new TelegramFactoryException(String.Format("Untreated telegram type {0}", cp.TlgType), sender);
				}

				// Swap is applied after reading, so a big-endian peer sending 0x01 0xF3 reads as
				// 0xF301 and becomes 0x01F3 = 499.
				if (cp.Swap)
				{
					tlgNo = Swap.Word(tlgNo);
				}

				Type type;

				// Lookup key is the decimal text of the number, so a registration such as "0499"
				// or " 499" never matches; keys must be written like UInt16.ToString(), e.g. 499
				// -> "499".
				if (knownTelegrams.TryGetValue(tlgNo.ToString(), out type))
				{
					// The registered type needs a public constructor taking (byte[], bool);
					// otherwise CreateInstance throws and the catch below turns it into a logged
					// null result.
					tlg = Activator.CreateInstance(
						type,
						new object[] { aBuffer, cp.Swap }) as Telegram;
					// Sender is set only in this overload; telegrams from the other overload carry
					// no sender.
					tlg.Sender = sender;

					// das muss hier rein, sonst muss man im Applikationscode immer klonen
					tlg.ReceiveTime = DateTime.Now;
				}
				else
				{
					throw new TelegramFactoryException(String.Format("TlgNo {0} does not belong to the known telegrams", tlgNo), sender);
				}
			}
			catch (Exception e)
			{
				// wer den fehler will kann selbst nachdenken, eigentlich kein Wunder
				FileDiagnose.Instance.ReportError(String.Format("TelegramFactory.BuildTelegram: {0} ", e.Message));

				// silent 
			}

			// Null here means either a silently dropped unknown sender or an error that was only
			// written to the diagnostic log; callers must handle null.
			return tlg;
		}

		/// <summary>
		/// returnes the telegram as instance
		/// ACHTUNG: hiermit kann man Telegramme ohne Bezug auf den Absender bauen! Muss aber mit dem Absender zurückgeschickt werden!
		/// </summary>
		/// <param name="aBuffer"></param>
		/// <param name="swap"></param>
		/// <param name="telegramType"></param>
		/// <returns></returns>
		public virtual Telegram BuildTelegram(byte[] aBuffer, bool swap, TelegramType telegramType)
		{
			Telegram tlg = null;
			UInt16 tlgNo = 0;

			try
			{
				switch (telegramType)
				{
					case TelegramType.Binary:
						tlgNo = BitConverter.ToUInt16(aBuffer, 0);

						break;
					case TelegramType.ASCII:
						throw new TelegramFactoryException("ASCII telegrams are not implemented yet");

					case TelegramType.Unknown:
						throw new TelegramFactoryException("Telegram type is unknown");

					default:
						throw new TelegramFactoryException(String.Format("Untreated telegram type {0}", telegramType));
				}

				if (swap)
				{
					tlgNo = Swap.Word(tlgNo);
				}

				Type type;

				if (knownTelegrams.TryGetValue(tlgNo.ToString(), out type))
				{
					tlg = Activator.CreateInstance(
						type,
						new object[] { aBuffer, swap }) as Telegram;
					tlg.ReceiveTime = DateTime.Now;
				}
				else
				{
					throw new TelegramFactoryException(String.Format("TlgNo {0} does not belong to the known telegrams", tlgNo));
				}
			}
			catch (Exception e)
			{
				// wer den fehler will kann selbst nachdenken, eigentlich kein Wunder
				FileDiagnose.Instance.ReportError(String.Format("TelegramFactory.BuildTelegram: {0} ", e.Message));
			}

			return tlg;
		}

		/// <summary>
		/// This is the only way to accept senders on ANY
		/// Beware: this opens a gate for DoS-Attacks ---> be smart
		/// </summary>
		/// <param name="aSender">minimum is ip address and port</param>
		/// <param name="doSwap">should swap</param>
		/// <returns>the registered communication partner - adds the location to the set of known senders</returns>
		public virtual CommunicationPartner RegisterSender(IPEndPoint aSender, bool doSwap, TelegramType aTlgType)
		{
			// Replaces any earlier partner for the same endpoint, so re-registering resets its
			// swap flag and telegram type.
			knownSender[aSender] = new CommunicationPartner(aTlgType, doSwap);
			knownSender[aSender].IpEndPoint = aSender;

			return knownSender[aSender];
		}

		/// <summary>
		/// register a single telegram at the factory for further use
		/// </summary>
		/// <param name="tlgNo">string containing the telegram identification number</param>
		/// <param name="tlg">the typeof(telegram-type directly inheriting from Telegram class)</param>
		public virtual void RegisterTelegram(string tlgNo, Type tlg)
		{
			// A later registration of the same number overwrites the earlier type, including the
			// built-in 499 and 999.
			knownTelegrams[tlgNo] = tlg;
		}

		/// <summary>
		/// set of ip locations accepting telegrams from
		/// </summary>
		public Dictionary<IPEndPoint, CommunicationPartner> KnownSender
		{
			get { return knownSender; }
			set
			{
				// Replacing the dictionary drops all earlier registrations, including 499 and 999
				// from the constructor.
				if (knownSender != value)
				{
					knownSender = value;
				}
			}
		}

		/// <summary>
		/// Registrierung der einzelnen Telegrammtypen (TlgNo, Type)
		/// </summary>
		public Dictionary<string, Type> KnownTelegrams
		{
			get { return knownTelegrams; }
			set
			{
				if (knownTelegrams != value)
				{
					knownTelegrams = value;
				}
			}
		}

		/// <summary>
		/// add the classes that inherit Telegram to the factory by inspecting a given dll
		/// </summary>
		/// <param name="tlgDll">file path to Telegram dll</param>
		public virtual void RegisterTelegramsFromDll(string tlgDll)
		{
			try
			{
				if (File.Exists(tlgDll) == false)
				{
					throw new ArgumentException(String.Format("Assembly not found at {0}", tlgDll));
				}

				// Any failure, including a missing file or a type that cannot be loaded, stops the
				// whole scan and is only logged, so telegrams registered before the failure stay
				// registered.
				Assembly tlgAssembly = Assembly.LoadFile(tlgDll);
				Type[] types = tlgAssembly.GetTypes();
				foreach (Type type in types)
				{
					if (type.IsClass)
					{
						if (
							(type.BaseType == typeof(TelegramBinary)) ||
							(type.BaseType == typeof(TelegramASCII)) ||
							(type.BaseType == typeof(Telegram))
							)
						{
							// cTlgNo must be a public static field, since it is read with a null
							// instance; its ToString() becomes the lookup key.
							FieldInfo field = type.GetField("cTlgNo");
							if (field == null)
							{
								string message = String.Format("The Telegram {0} has no public field 'cTlgNo'!", type.ToString());
								FileDiagnose.Instance.ReportError(message);
							}
							else
							{
								RegisterTelegram(
									field.GetValue(null).ToString(),
									type
								);

							}
						}


					}
				}
			}
			catch (Exception e)
			{

				FileDiagnose.Instance.ReportError("TelegramFactory.RegisterTelegramsFromDll: " + e.Message);

				// hat keinen wert, das nach oben weiterzunerven
			}
		}

		/// <summary>
		/// TelegramFactory Failures werden nur gemeldet, wenn der Schalter auf true steht
		/// ReportUnknownSender
		///		if true			->	An exception is thrown if a telegram from unregistered sender is received
		///	Can be useful for debugging but its a performance problem in production systems
		///	default is false
		/// </summary>
		public bool ReportUnknownSender
		{
			get
			{
				return reportUnknownSender;
			}

			set
			{
				reportUnknownSender = value;
			}
		}

		public bool AcceptAnySender { get => acceptAnySender; set => acceptAnySender = value; }
	}
}
