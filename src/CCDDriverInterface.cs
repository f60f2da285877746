/*
 * Declares two camera contracts. CCDDriverInterface is for direct use and covers connect and
 * close, template capture, exposure control, frame retrieval and opened, lost and closed events.
 * CCDDriverProxyContract is a WCF service contract with similar operations that return int codes
 * and raise no events.
 */
using System.Drawing;
using System.ServiceModel;
using TALTALOR.Common.Base;

namespace TALTALOR.Common.Equipment
{
    public delegate void CameraOpenedDelegate(object sender, System.EventArgs e);
    public delegate void ConnectionLostDelegate(object sender, System.EventArgs e);
    public delegate void CameraClosedDelegate(object sender, System.EventArgs e);
    public delegate void ImageGrabbedDelegate(object sender, ThridLibray.GrabbedEventArgs e);
    public interface CCDDriverInterface
    {
        void CameraLink(string name);

        void CameraClose();

        string TakingTemplate();

        void StartTakeImg();

        void PauseTakeImg();

        void SetExposureTime(double timeOfus);

        double GetExposureTime();

        Bitmap GetRealTimeImgData();

        void SetCameraTriggerMode();

        /// <summary>
        /// Returns the frame as bytes and writes its width and height in pixels back through the
        /// ref arguments, so callers pass variables that they read afterward.
        /// </summary>
        byte[] GetRealTimeImgDataByte(ImageUsage imgUsage, ref int widthPix, ref int heightPix);

        event CameraOpenedDelegate CameraOpenedEvent;

        event ConnectionLostDelegate ConnectionLostEvent;

        event CameraClosedDelegate CameraClosedEvent;
    }

    /// <summary>
    /// SessionMode.Required makes WCF reject bindings that cannot support sessions, so each client
    /// proxy works within one session.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface CCDDriverProxyContract
    {
        [OperationContract]
        int CameraLink();

        [OperationContract]
        int CameraClose();

        [OperationContract]
        string TakingTemplate();

        [OperationContract]
        int StartTakeImg();

        [OperationContract]
        int PauseTakeTemplate();

        [OperationContract]
        byte[] GetRealTimeImgDataByte(ImageUsage imgUsage, ref int widthPix, ref int heightPix);

        [OperationContract]
        int SetExposureTime(double exposureTime);

        [OperationContract]
        double GetExposureTime();
        [OperationContract]
        int SetCameraTriggerMode();

        [OperationContract]
        void SetFocusScoreMode(bool GetScore);
    }

}
