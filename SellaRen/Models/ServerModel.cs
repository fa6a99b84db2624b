/*
 * Holds a recording server's connection settings and converts them to and from a server XML
 * element. The static LandeRix control is created by the first constructor call and then shared by
 * every instance and by Preset.Enumerate. Ports are kept as strings, but Parse routes them through
 * UInt16, so values outside 0 to 65535 are rejected. TryParse and Validate turn parse exceptions
 * into false plus a logged error.
 */
using System;
using System.Xml.Linq;
using SellaRen.Helpers;
using LanveRex;

namespace SellaRen.Models
{
	[Serializable]
	public class ServerModel
	{
        #region Constants

        public const string XML_ROOT			= "server";
        public const string XML_HOST			= "host";
		public const string XML_DATAPORT		= "dataport";
		public const string XML_COMMANDPORT		= "commandport";
		public const string XML_USER			= "username";
		public const string XML_PASSWORD		= "password";
		public const string XML_URL				= "url";
		public const string XML_TIMEZONE 		= "timezone";

		/// <summary>
		/// Used until Parse or a caller sets other ports.
		/// </summary>
		private const ushort DEFAULT_DATAPORT		= 4010;
		private const ushort DEFAULT_COMMANDPORT	= 4011;

        #endregion

        #region Fields

		/// <summary>
		/// Shared across all servers for the life of the process; only the first constructor that
		/// finds it null creates it.
		/// </summary>
		public static	LanveRex.LandeRixCtrl	LandeRix			{ get; set; }

        #endregion

		#region Construction

        public ServerModel()
            :this(false)
        {
        }

        /// <summary>
        /// New instances default to the local time zone.
        /// </summary>
        public ServerModel(bool isNew)
        {
			DataPort		= DEFAULT_DATAPORT.ToString();
			CommandPort		= DEFAULT_COMMANDPORT.ToString();

			if( LandeRix == null )
			{
				LandeRix	= new LandeRixCtrl();
			}

			ServerTimeZone	= TimeZoneInfo.Local;
			this.IsNew = isNew;
        }

		#endregion

		#region Properties

		public string				HostOrIP			{ get; set; }
		public string				DataPort			{ get; set; }
		public string				CommandPort			{ get; set; }
		public string				UserName			{ get; set; }
		public string				Password			{ get; set; }
		public string				TestResult			{ get; set; }
		public bool					IsChanged			{ get; set; }
		public bool					IsNew				{ get; set; }
		public Boolean				IsConnected			{ get; set; }
		public TimeZoneInfo			ServerTimeZone		{ get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Only clears IsConnected; the server name and time passed in do not change the result.
		/// </summary>
		public void lostConnection(string server, DateTime date)
		{
			this.IsConnected = false;
		}

		public XDocument ToXmlDocument()
		{
			XDocument xmlDoc = new XDocument(
										new XDeclaration("1.0", "utf-8", "yes"),
										ToXmlElement() );
			return xmlDoc;
		}

		/// <summary>
		/// The host goes into a url attribute rather than element text. The time zone is written
		/// with ToSerializedString so that Parse can rebuild it with FromSerializedString.
		/// StateMonitored is not read back.
		/// </summary>
		public XElement ToXmlElement()
		{
			return new XElement(XML_ROOT,
								new XElement(XML_HOST,				new XAttribute(XML_URL, HostOrIP) ),
								new XElement(XML_DATAPORT,			DataPort),
								new XElement(XML_COMMANDPORT,		CommandPort),
								new XElement(XML_USER,				UserName	),
								new XElement(XML_PASSWORD,			Password	),
								new XElement(XML_TIMEZONE,		ServerTimeZone.ToSerializedString()),
								new XElement("StateMonitored",		true	)	);
		}

		#endregion

		#region Static Methods

		/// <summary>
		/// Every child element is required: a missing one leads to a NullReferenceException when
		/// its Value or attribute is read. Ports are normalized by the round trip, e.g. "04010"
		/// becomes "4010", and a non-numeric value or one above 65535 throws. Building through the
		/// parameterless constructor also ensures LandeRix exists and leaves IsNew false.
		/// </summary>
		public static ServerModel Parse(XElement serverConfiguration)
		{
			Guard.ArgumentIsNotNull(serverConfiguration, "serverConfiguration");
            
			XElement xeHost		= serverConfiguration.Element(ServerModel.XML_HOST);
			XElement xeDataPort	= serverConfiguration.Element(ServerModel.XML_DATAPORT);
			XElement xeCmdPort	= serverConfiguration.Element(ServerModel.XML_COMMANDPORT);
			XElement xeUser		= serverConfiguration.Element(ServerModel.XML_USER);
			XElement xePassword	= serverConfiguration.Element(ServerModel.XML_PASSWORD);
			XElement xeTimeZone	= serverConfiguration.Element(ServerModel.XML_TIMEZONE);

			XAttribute urlAttr	= xeHost.Attribute( ServerModel.XML_URL );

			UInt16 dataPort		= UInt16.Parse( xeDataPort.Value);
			UInt16 cmdPort		= UInt16.Parse( xeCmdPort.Value);

			ServerModel serverModel = new ServerModel
            {
				HostOrIP		= urlAttr.Value,
                DataPort		= dataPort.ToString(),
                CommandPort		= cmdPort.ToString(),
                UserName		= xeUser.Value,
                Password		= xePassword.Value,
				ServerTimeZone	= TimeZoneInfo.FromSerializedString( xeTimeZone.Value )
            };

			return serverModel;
		}

		/// <summary>
		/// A null element still throws from the guard, since that check is outside the try; any
		/// other failure returns false with a null model, a fixed message and a log entry.
		/// </summary>
		public static bool TryParse(XElement serverConfiguration, out ServerModel model, out string errorMessage)
		{
			Guard.ArgumentIsNotNull(serverConfiguration, "serverConfiguration");
			errorMessage = String.Empty;

			model = null;
			bool isValid = true;
			try
			{
				model = ServerModel.Parse( serverConfiguration );

			}
			catch(Exception ex)
			{
				isValid = false;
				errorMessage = "Unexpected situation was happened during parsing a server config.";
				ElviVex.WriteToLog( ex );
			}

			return isValid;
		}

		/// <summary>
		/// Compares host, the port strings and the time zone; user name and password do not affect
		/// equality.
		/// </summary>
		public static bool Equals(ServerModel server1, ServerModel server2)
		{
			Guard.ArgumentIsNotNull(server1, "server1");
			Guard.ArgumentIsNotNull(server2, "server2");
			return	server1.HostOrIP	== server2.HostOrIP &&
					server1.DataPort	== server2.DataPort &&
					server1.CommandPort	== server2.CommandPort &&
					server1.ServerTimeZone.Equals( server2.ServerTimeZone);
		}

		#endregion

		/// <summary>
		/// A server's identity is its host alone, which CameraModel.GetIdString prefixes to the
		/// device id.
		/// </summary>
		public string GetIdString()
		{
			return string.Format("{0}",
							this.HostOrIP );
		}

		/// <summary>
		/// The parsed model is discarded; only success and the error message are returned.
		/// </summary>
		public static bool Validate(XElement serverConfiguration, out string errorMessage)
		{
			Guard.ArgumentIsNotNull(serverConfiguration, "serverConfiguration");
			ServerModel model = null;
			return TryParse(serverConfiguration, out model, out errorMessage); 
		}
	}
}
