/*
 * Declares the operations a camera and server wrapper must offer: recorded and live video
 * playback, clip creation, login testing and discovery that returns XML.
 */
namespace SellaRen.ElviVexAPI
{
    using AxLanveRex;
    using System;
    using System.Xml.Linq;

    using SellaRen.Models;
    using SellaRen.Enums;
    public interface IElviVexWrapper
    {
        /// <summary>
        /// Callers pass the display target as a raw window handle, not a managed control.
        /// </summary>
        AxLandeRixCtrl ReplayVideo(IntPtr videoPictureBoxHandle, CameraModel camera, DateTime beginTime, DateTime endTime);
        AxLandeRixCtrl PlayLiveVideo(IntPtr videoPictureBoxHandle, CameraModel camera);
        void CreateVideoClip(CameraModel camera);
        ResultCode TestLogin(ServerModel server);
        XDocument DiscoverDescendents(ServerModel server);
    }
}
