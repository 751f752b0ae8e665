// Stand-in for Unity's download and upload handlers (UnityWebRequest runs the script callbacks on the loop).
using System.Text;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        internal byte[] bytes;

        public byte[] data => bytes;
        public string text => bytes == null ? null : Encoding.UTF8.GetString(bytes);

        protected internal virtual void ReceiveContentLength(int contentLength) { }
        protected internal virtual bool ReceiveData(byte[] data, int dataLength) => true;
        protected internal virtual void CompleteContent() { }
    }

    /// <summary>Keeps the whole body (data, text).</summary>
    public class DownloadHandlerBuffer : DownloadHandler { }

    /// <summary>The body streams through the callbacks in chunks of at most the preallocated buffer's length.</summary>
    public class DownloadHandlerScript : DownloadHandler
    {
        internal readonly int bufferSize;
        public DownloadHandlerScript(byte[] preallocatedBuffer) { bufferSize = preallocatedBuffer.Length; }
    }

    public class UploadHandler
    {
        public byte[] data { get; protected set; }
    }

    public class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { this.data = data; }
    }
}
