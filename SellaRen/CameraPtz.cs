/*
 * Sends pan, tilt, zoom and preset commands for one camera. The constructor keeps the CameraModel,
 * logs its server in when it is not yet connected, and copies the camera's PTZ flag once into
 * IsPtzEnabled. Moves and zoom go through the camera's own AxLandeRix control, using its server's
 * host and the DeviceId parsed as an int. Preset recall instead goes through the static
 * ServerModel.LandeRix. StartMoving and Zoom start motion through startPTZ, and StopMoving or
 * Zoom(ZOOM_STOP) end it through stopPTZ.
 */
using System;
using SellaRen.Enums;
using SellaRen.Helpers;
using SellaRen.Models;
using SellaRen.ElviVexAPI;

namespace SellaRen
{
    public class CameraPtz : IDisposable
    {
        #region structures and constants

        /// <summary>
        /// Values of the inOut argument that Zoom accepts; any other value makes Zoom return false
        /// without sending a command.
        /// </summary>
        private const int ZOOM_STOP = 0;
        private const int ZOOM_IN = 1;
        private const int ZOOM_OUT = 2;
        /// <summary>
        /// Speed passed to startPTZ for every pan, tilt and zoom command.
        /// </summary>
        private const int PTZ_SPEED = 75;

        #endregion
        #region variables
        /// <summary>
        /// Read afresh on every call, so later changes to the model's server, device id, presets or
        /// PTZ flag take effect; only IsPtzEnabled is a copy.
        /// </summary>
        private readonly CameraModel _cameraModel;
        #endregion

        #region c'tor
        public CameraPtz(CameraModel camera)
        {
            _cameraModel = camera;
            // The ResultCode is not kept, so construction goes ahead even when the login fails.
            var apiWrapper = new ElviVexAPIWrapper();
            if (!camera.Server.IsConnected)
                apiWrapper.TestLogin(camera.Server);
            // Snapshot taken at construction; GotoPreset checks both this and the model's current
            // flag, while the move and zoom methods check only the model.
            IsPtzEnabled = camera.IsPtzEnabled;
        }

        #endregion

        #region properties
        public bool IsPtzEnabled { get; private set; }

        public bool IsDisposed { get; private set; }
        #endregion

        #region methods
        #region public methods
        /// <summary>
        /// Looks up the preset by Id in the camera's Presets list and recalls it by id and label.
        /// Every exception is swallowed and reported as false, such as a DeviceId that is not a
        /// number or a CommandPort above 32767 that Convert.ToInt16 rejects.
        /// </summary>
        public bool GotoPreset(int presetId)
        {
            bool res = false;
            try
            {
                if (!IsPtzEnabled)
                    return res;
                if (!_cameraModel.IsPtzEnabled)
                    return false;
                // Find returns null when no preset has this Id, e.g. presetId 7 with presets 1 and
                // 2, which returns false before any server call.
                Preset preset = _cameraModel.Presets.Find(p => p.Id == presetId);
                if (preset == null)
                    return false;
                ServerModel.LandeRix.recallPreset(_cameraModel.Server.HostOrIP, Convert.ToInt16(_cameraModel.Server.CommandPort),
                                                int.Parse(_cameraModel.DeviceId), preset.Id, preset.Label);
                res = true;
            }
            catch (Exception)
            {
                res = false;
            }
            return res;
        }
        /// <summary>
        /// Maps each of the eight pan/tilt regions to a command name and starts it at PTZ_SPEED;
        /// Zoom and None match no case and return false. There is no try block here, so a DeviceId
        /// that int.Parse rejects throws to the caller.
        /// </summary>
        public bool StartMoving(PtzHoverRegion direction)
        {
            bool res = false;
            if (!_cameraModel.IsPtzEnabled)
                return res;
            switch (direction)
            {
                case PtzHoverRegion.PanLeft:
                    _cameraModel.AxLandeRix.startPTZ(_cameraModel.Server.HostOrIP, int.Parse(_cameraModel.DeviceId), "cmdPanLeft", PTZ_SPEED);
                    res = true;
                    break;
                case PtzHoverRegion.PanRight:
                    _cameraModel.AxLandeRix.startPTZ(_cameraModel.Server.HostOrIP, int.Parse(_cameraModel.DeviceId), "cmdPanRight", PTZ_SPEED);
                    res = true;
                    break;
                case PtzHoverRegion.TiltUp:
                    _cameraModel.AxLandeRix.startPTZ(_cameraModel.Server.HostOrIP, int.Parse(_cameraModel.DeviceId), "cmdTiltUp", PTZ_SPEED);
                    res = true;
                    break;
                case PtzHoverRegion.TiltDown:
                    _cameraModel.AxLandeRix.startPTZ(_cameraModel.Server.HostOrIP, int.Parse(_cameraModel.DeviceId), "cmdTiltDown", PTZ_SPEED);
                    res = true;
                    break;
                case PtzHoverRegion.PanLeftTiltUp:
                    _cameraModel.AxLandeRix.startPTZ(_cameraModel.Server.HostOrIP, int.Parse(_cameraModel.DeviceId), "cmdLeftUp", PTZ_SPEED);
                    res = true;
                    break;
                case PtzHoverRegion.PanRightTiltUp:
                    _cameraModel.AxLandeRix.startPTZ(_cameraModel.Server.HostOrIP, int.Parse(_cameraModel.DeviceId), "cmdRightUp", PTZ_SPEED);
                    res = true;
                    break;
                case PtzHoverRegion.PanLeftTiltDown:
                    _cameraModel.AxLandeRix.startPTZ(_cameraModel.Server.HostOrIP, int.Parse(_cameraModel.DeviceId), "cmdDownLeft", PTZ_SPEED);
                    res = true;
                    break;
                case PtzHoverRegion.PanRightTiltDown:
                    _cameraModel.AxLandeRix.startPTZ(_cameraModel.Server.HostOrIP, int.Parse(_cameraModel.DeviceId), "cmdDownRight", PTZ_SPEED);
                    res = true;
                    break;
            }
            return res;
        }
        /// <summary>
        /// Returns false only when the model's PTZ flag is off; like StartMoving, it lets parse
        /// errors reach the caller.
        /// </summary>
        public bool StopMoving()
        {
            bool res = false;
            if (!_cameraModel.IsPtzEnabled)
                return res;
            _cameraModel.AxLandeRix.stopPTZ(_cameraModel.Server.HostOrIP, int.Parse(_cameraModel.DeviceId));
            res = true;
            return res;
        }
        /// <summary>
        /// ZOOM_IN (1) starts cmdZoomIn, ZOOM_OUT (2) starts cmdZoomOut, and ZOOM_STOP (0) sends
        /// the same stopPTZ as StopMoving; e.g. Zoom(3) returns false and sends nothing.
        /// </summary>
        public bool Zoom(int inOut)
        {
            bool res = false;
            if (!_cameraModel.IsPtzEnabled)
                return res;
            switch (inOut)
            {
                case ZOOM_IN:
                    _cameraModel.AxLandeRix.startPTZ(_cameraModel.Server.HostOrIP, int.Parse(_cameraModel.DeviceId), "cmdZoomIn", PTZ_SPEED);
                    res = true;
                    break;
                case ZOOM_OUT:
                    _cameraModel.AxLandeRix.startPTZ(_cameraModel.Server.HostOrIP, int.Parse(_cameraModel.DeviceId), "cmdZoomOut", PTZ_SPEED);
                    res = true;
                    break;
                case ZOOM_STOP:
                    _cameraModel.AxLandeRix.stopPTZ(_cameraModel.Server.HostOrIP, int.Parse(_cameraModel.DeviceId));
                    res = true;
                    break;
            }
            return res;
        }
        public void Dispose()
        {

        }
        #endregion

        #endregion
    }
}
