// Stands in for the progress overload PicasaService.Insert(Uri, TEntry, Action<long, long, DateTime, bool>) that
// GData lacks. It inserts through GData's own Insert and tells progress while GData reads the media bytes, as
// (total bytes, bytes sent, start time, true), and at the end with DateTime.MinValue (all sent).
// It is in the global namespace so that callers naming GData types in full find it.
using System;
using System.IO;
using Google.GData.Client;
using Google.GData.Photos;

public static class PicasaServiceProgress
{
    public static PicasaEntry Insert<TEntry>(this PicasaService service, Uri feedUri, TEntry entry, Action<long, long, DateTime, bool> progress)
        where TEntry : AbstractEntry
    {
        MediaSource media = entry.MediaSource;
        if (progress != null && media != null)
        {
            entry.MediaSource = new MediaFileSource(new ProgressStream(media.GetDataStream(), progress), media.Name, media.ContentType);
        }

        PicasaEntry inserted = service.Insert(feedUri, entry);
        if (progress != null && media != null)
        {
            progress(media.ContentLength, media.ContentLength, DateTime.MinValue, true);
        }

        return inserted;
    }

    private class ProgressStream : Stream
    {
        private readonly Stream inner;
        private readonly Action<long, long, DateTime, bool> progress;
        private readonly DateTime start = DateTime.Now;

        public ProgressStream(Stream inner, Action<long, long, DateTime, bool> progress)
        {
            this.inner = inner;
            this.progress = progress;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int read = inner.Read(buffer, offset, count);
            if (read > 0)
            {
                progress(inner.Length, inner.Position, start, true);
            }

            return read;
        }

        public override bool CanRead => inner.CanRead;
        public override bool CanSeek => inner.CanSeek;
        public override bool CanWrite => false;
        public override long Length => inner.Length;
        public override long Position { get => inner.Position; set => inner.Position = value; }
        public override void Flush() => inner.Flush();
        public override long Seek(long offset, SeekOrigin origin) => inner.Seek(offset, origin);
        public override void SetLength(long value) => throw new NotSupportedException();
        public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
    }
}
