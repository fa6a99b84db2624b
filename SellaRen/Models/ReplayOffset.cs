/*
 * Builds a camera's list of replay offsets from the embedded ReplayOffsets XML resource. Each
 * offset element supplies a seconds attribute and, as its text, a label.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;
using SellaRen.Properties;

namespace SellaRen.Models
{
	public class ReplayOffset
	{
		public ReplayOffset(int offset, string label, CameraModel camera)
		{
			this.Offset	= offset;
			this.Label	= label;
			this.Camera = camera;
		}

		/// <summary>
		/// Starts from 0 and "Now". An element with another name keeps those defaults. A missing or
		/// unparsable seconds attribute leaves the offset at 0, because TryParse sets its output to
		/// 0 on failure. For example, &lt;offset seconds="60"&gt;One minute&lt;/offset&gt; gives 60
		/// and "One minute".
		/// </summary>
		public ReplayOffset( XElement offsetElement, CameraModel camera )
			:this( 0, "Now", camera)
		{
			if( offsetElement != null &&
				offsetElement.Name == XML_Offset )
			{
				XAttribute secondsAttr = offsetElement.Attribute( XML_Seconds );
				int value = 0;
				if( secondsAttr != null )
				{
					int.TryParse( secondsAttr.Value, out value );
				}
				this.Label	= offsetElement.Value;
				this.Offset	= value;
			}
		}

		public			int					Offset	{ get; private set; }
		public			string				Label	{ get; private set; }
		public			CameraModel			Camera	{ get; private set; }

		private const string				XML_Root	= "replayoffsets";
		private const string				XML_Offset	= "offset";
		private const string				XML_Seconds	= "seconds";


		/// <summary>
		/// A root not named replayoffsets yields an empty list; malformed resource XML makes
		/// XDocument.Parse throw.
		/// </summary>
		public static List<ReplayOffset> Enumerate( CameraModel camera)
		{
			XDocument doc = XDocument.Parse( Resources.ReplayOffsets );
			List<ReplayOffset> result = new List<ReplayOffset>();
			if( doc.Root != null &&
				doc.Root.Name == XML_Root )
			{
				result.AddRange( doc.Root.Elements( XML_Offset).Select( item => new ReplayOffset( item, camera)));
			}

			return result;
		}
	}
}
