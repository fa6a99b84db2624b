/*
 * Represents one camera on a recording server: its identifiers, PTZ flag, record times and the
 * ActiveX control that shows its live video. Every constructor call, including the ones behind
 * Parse and Clone, starts a short-lived STA thread and waits for it to create that control.
 * ToXmlElement and Parse form a round trip over a camera element that nests the ServerModel
 * element. Clone is built on that round trip. Identity for Equals and GetIdString is the server
 * host plus the device id.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Xml.Linq;
using AxLanveRex;
using System.Diagnostics;

namespace SellaRen.Models
{	public class CameraModel
	{
		#region Constants

        public const string XML_ROOT				= "camera";
		public const string XML_SERVER				= "server";
		public const string XML_NAME				= "name";
		public const string XML_CAMERCHANNEL		= "camerachannel";
		public const string XML_DEVICE_ID			= "deviceid";
        public const string XML_LOGICAL_ID          = "logicalid";
        public const string XML_GLOBAL_ID           = "globalNumber";
        public const string XML_PRE_RECORD_TIME 	= "prerecordtime";
		public const string XML_POST_RECORD_TIME 	= "postrecordtime";
		public const string XML_ISPTZ 				= "isPtz";
		public const string XML_STATEMONITORED		= "StateMonitored";
		public const string XML_RECORD_EVENTID		= "RecordEventId";

        #endregion

		#region Preset Management

		private List<Preset> _Presets;

		/// <summary>
		/// Loaded lazily by asking the server on first read. A null result from Preset.Enumerate is
		/// not cached, so each later read queries the server again until a list comes back.
		/// </summary>
		public List<SellaRen.Models.Preset> Presets
		{
			get
			{
				if( _Presets == null)
				{
					_Presets = Preset.Enumerate( this);
				}
				return _Presets;
			}
		}

		#endregion

		#region Construction

		/// <summary>
		/// Placeholder values for a camera not yet read from configuration; the record event id of
		/// -1 matches the default Parse uses when that element is absent.
		/// </summary>
		public CameraModel()
			:this( "Not Yet", 0, "Not Yet", "Not Yet", new ServerModel(), 0 , false, false, -1 )
		{
		}

		public CameraModel(string deviceId, uint logicalId, string name, string desc, ServerModel server, long globalNumber, bool isActive, bool isPtzEnabled, long recEventId)
		{
			this.DeviceId		= deviceId;
			this.LogicalId		= logicalId;
            this.GlobalNumber	= globalNumber;
            this.Name			= name;
			this.Desc			= desc;
			this.IsActive		= isActive;
			this.Server			= server;
			this.IsPtzEnabled   = isPtzEnabled;

            startCreateThread();

			this.PreRecordTime	= new RecordTime( XML_PRE_RECORD_TIME );
			this.PostRecordTime	= new RecordTime( XML_POST_RECORD_TIME );

			this.RecordEventId  = recEventId;
        }
        public SellaRen.Enums.DisplayMode Mode { get; set; }
        private Boolean _isTrial = false;
                  public Boolean IsInTrialMode { get { return _isTrial; } set { _isTrial = value; } }

		#endregion

		#region Properties

		public string				DeviceId			{ get; set; }
		public uint					LogicalId			{ get; set; }
		public string				Name				{ get; set; }
		public string				Desc				{ get; set; }
		public Int64				GlobalNumber		{ get; set; }
		public bool					IsActive			{ get; set; }
		public bool					IsPtzEnabled		{ get; set; }
		public bool					IsChanged			{ get; set; }
		public ServerModel			Server				{ get; set; }

		public DateTime				ReplayBeginTime		{ get; set; }
		public DateTime				ReplayEndTime		{ get; set; }
		public RecordTime			PreRecordTime		{ get; set; }
		public RecordTime			PostRecordTime		{ get; set; }
		public long					RecordEventId		{ get; set; }				// event Id when manually record

		public AxLandeRixCtrl		AxLandeRix			{ get; set; }					// physical AxLandeRix control view for display live video of the camera
		public Boolean				IsConnected			{ get; set; }

		#endregion

		#region private methods

		/// <summary>
		/// AxHost-based controls need a single-threaded apartment, and SetApartmentState only takes
		/// effect if it is called before Start.
		/// </summary>
		private void startCreateThread()
        {
            Thread t = new Thread(() => createAx());
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            // Join blocks the constructor until the control exists, so AxLandeRix is set before
            // the record times are built.
            t.Join();
        }
        private void createAx()
        {
            AxLandeRix = new AxLandeRixCtrl();
			// Restores the control's saved ActiveX state from the embedded resource; the cast
			// throws InvalidCastException if the resource is not an AxHost.State.
			AxLandeRix.OcxState = (AxHost.State)SellaRen.Properties.Resources.axLandeRixCtrl;
        }

		#endregion

		#region Methods

		/// <summary>
		/// Combines the server id and device id, e.g. host "hostA" and device "7" give "hostA|7".
		/// </summary>
		public string GetIdString()
		{
			return string.Format("{0}|{1}",
							this.Server.GetIdString(), this.DeviceId );
		}
		/// <summary>
		/// The record times are passed as plain objects, so their element content is their string
		/// form. StateMonitored is always written as true and is not read back by Parse.
		/// </summary>
		public XElement ToXmlElement()
		{
			return new XElement( XML_ROOT,
							this.Server.ToXmlElement(),
							new XElement( XML_NAME,				this.Name), 
							new XElement( XML_DEVICE_ID,		this.DeviceId), 
							new XElement( XML_LOGICAL_ID,		this.LogicalId),
							new XElement( XML_GLOBAL_ID,		this.GlobalNumber),
							new XElement( XML_PRE_RECORD_TIME,	this.PreRecordTime),
							new XElement( XML_POST_RECORD_TIME,	this.PostRecordTime),
							new XElement( XML_ISPTZ,			this.IsPtzEnabled),
							new XElement( XML_RECORD_EVENTID,	this.RecordEventId),
							new XElement( XML_STATEMONITORED,	true) );
		}

		public XDocument ToXmlDocument()
		{
			XDocument xmlDoc = new XDocument(
										new XDeclaration("1.0", "utf-8", "yes"),
										this.ToXmlElement() );
			return xmlDoc;
		}

		#endregion

		#region Static methods

		/// <summary>
		/// The parameterless constructor runs first, creating a throwaway ServerModel and the video
		/// control, and then the initializer overrides its values. Missing optional elements fall
		/// back to an empty string, 0, false or -1, but the server element is required because
		/// ServerModel.Parse guards against null. Non-numeric ids throw FormatException from
		/// Convert.
		/// </summary>
		public static CameraModel Parse(XElement cameraXml)
		{
			SellaRen.Helpers.Guard.ArgumentIsNotNull( cameraXml, "cameraXml");
			CameraModel cameraModel = new CameraModel
			{
				Name			= cameraXml.Element(XML_NAME)			!= null ? cameraXml.Element(XML_NAME).Value						: String.Empty,
	            DeviceId		= cameraXml.Element(XML_DEVICE_ID)       != null ? cameraXml.Element(XML_DEVICE_ID).Value					: String.Empty,
				LogicalId		= cameraXml.Element(XML_LOGICAL_ID)      != null ? Convert.ToUInt32(cameraXml.Element(XML_LOGICAL_ID).Value) : 0,
	            GlobalNumber	= cameraXml.Element(XML_GLOBAL_ID)       != null ? Convert.ToInt64(cameraXml.Element(XML_GLOBAL_ID).Value)	: 0,

				PreRecordTime	= new RecordTime( cameraXml, XML_PRE_RECORD_TIME ),
				PostRecordTime	= new RecordTime( cameraXml, XML_POST_RECORD_TIME ),

				IsPtzEnabled	= cameraXml.Element(XML_ISPTZ)			!= null ?
									Convert.ToBoolean( cameraXml.Element(XML_ISPTZ).Value)		: false,

				RecordEventId	= cameraXml.Element(XML_RECORD_EVENTID)  != null ?
									Convert.ToInt64( cameraXml.Element(XML_RECORD_EVENTID).Value): -1,

				Server =  ServerModel.Parse( cameraXml.Element(XML_SERVER) )
            };

			return cameraModel;
		}

		/// <summary>
		/// A null document yields null instead of an exception; otherwise the root element is
		/// parsed as a camera.
		/// </summary>
		public static CameraModel Parse(XDocument serverConfiguration)
		{
			CameraModel cameraModel = null;
            if (serverConfiguration != null)
			{
				cameraModel = CameraModel.Parse( serverConfiguration.Root );
			}

			return cameraModel;
		}

		/// <summary>
		/// Any exception from Parse is traced and logged, then reported as false with a null model.
		/// </summary>
		public static bool TryParse(XDocument xmlDeviceSpec, out CameraModel cameraModel)
		{
			cameraModel = null;
			bool isValid = true;
			try
			{
				cameraModel = Parse( xmlDeviceSpec );
			}
			catch(Exception e)
			{
				Trace.Write("An Exception was catch in CameraModel.TryParse: " + e.Message );
				ElviVex.WriteToLog( e);
				isValid = false;
			}

			return isValid;
		}

		/// <summary>
		/// The error message is always left empty here; the result depends only on whether Parse
		/// returns a model.
		/// </summary>
		public static bool Validate(XElement serverConfiguration, out string errorMessage)
		{
			errorMessage = String.Empty;
			return Parse(serverConfiguration) != null;
		}

		/// <summary>
		/// If either document is null the result is false; otherwise both are parsed and compared
		/// by identity.
		/// </summary>
		public static bool Equals(XDocument xmlDeviceConfig1, XDocument xmlDeviceConfig2)
		{
			bool isEquals = false;

			if( xmlDeviceConfig1 != null &&
				xmlDeviceConfig2 != null )
			{
				CameraModel camera1 = Parse( xmlDeviceConfig1);
				CameraModel camera2 = Parse( xmlDeviceConfig2);

				// Binds to the CameraModel overload below, not object.Equals, because both
				// arguments are typed CameraModel.
				isEquals = Equals(camera1, camera2);

			}

			return isEquals;
		}

		/// <summary>
		/// Only the device id (ordinal string compare) and the server settings count, so two
		/// cameras with device "7" on the same server are equal even if their names or record times
		/// differ.
		/// </summary>
		public static bool Equals(CameraModel camera1, CameraModel camera2)
		{
			return	camera1.DeviceId	== camera2.DeviceId &&
					ServerModel.Equals( camera1.Server, camera2.Server);
		}

		#endregion

		/// <summary>
		/// The clone gets its own newly created video control. Values that ToXmlElement does not
		/// write (Desc, IsActive, Mode, replay times, connection state, presets) return to the
		/// constructor defaults, which is why the trial flag is copied by hand.
		/// </summary>
		public CameraModel Clone()
		{
			// a serialize-based approach to clone a CameraModel instance
			XElement xmlCloned	= this.ToXmlElement();
			CameraModel cameraModel = CameraModel.Parse( xmlCloned );

			cameraModel.IsInTrialMode = this.IsInTrialMode;

			return cameraModel;
		}
	}
}
