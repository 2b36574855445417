/*
 * Holds one image frame as raw dimensions, a channel count, a type code and a pointer to pixel
 * data that this class does not manage.
 */
using System;

namespace PelriTro.Models
{
    public class CopyFrameModel
    {
        public int channel;
        public int DataSize;
        public int Width;
        public int Height;
        public int type;
        public IntPtr Data;
        /// <summary>
        /// Clone copies the Data pointer value, so both objects point to the same memory rather
        /// than separate pixel buffers.
        /// </summary>
        public CopyFrameModel Clone()
        {
            var model = new CopyFrameModel
            {
                channel = this.channel,
                Data = this.Data,
                DataSize = this.DataSize,
                Width = this.Width,
                Height = this.Height,
                type = this.type
            };
            return model;
        }
    }
}
