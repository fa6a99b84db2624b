/*
 * Builds a camera's PTZ preset list from the comma-separated string that the shared LandeRix
 * control returns for a host, command port and device. Each preset keeps its server id, its label
 * and its position in that list.
 */
using System;
using System.Collections.Generic;

namespace SellaRen.Models
{
	public class Preset
	{
		public Preset(int id, string label, CameraModel camera)
		{
			this.Id		= id;
			this.Label	= label;
			this.Camera = camera;
		}
		public Preset(int id, string label, CameraModel camera, int index)
		{
			this.Id		= id;
			this.Label	= label;
			this.Camera = camera;
			this.Index	= index;
		}
		public			int					Id		{ get; private set; }
		public			string				Label	{ get; private set; }
		public			int					Index	{ get; private set; }
		public			CameraModel			Camera	{ get; private set; }

		/// <summary>
		/// For a string such as "3-Door,5-Gate-North", this yields (3, "Door", index 0) and (5,
		/// "Gate-North", index 1). The split is limited to two parts, so a label can contain '-'. A
		/// null reply from the server gives null rather than an empty list.
		/// </summary>
		public static List<Preset> Enumerate(CameraModel camera)
		{
			string presets = ServerModel.LandeRix.getPresets( camera.Server.HostOrIP, Convert.ToInt16( camera.Server.CommandPort), int.Parse( camera.DeviceId));
			if( presets == null)
			{
				return null;
			}

			List<Preset> result = new List<Preset>();
			string[] data = presets.Split( new char[]{','} );
			int idx = 0;
			foreach( string p in data)
			{
				string[] presetData = p.Split( new char[]{'-'}, 2 );
				Preset preset = new Preset( int.Parse(presetData[0]), presetData[1], camera, idx);
				result.Add( preset );
				idx++;
			}

			return result;
		}
		public override string ToString()
		{
			return this.Id.ToString() + ". " + this.Label;
		}
	}
}
