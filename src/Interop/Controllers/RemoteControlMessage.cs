/*
 * Defines a remote-control packet: an 8-byte header holding a 32-bit total length and a 32-bit
 * message type, both in the machine's byte order through BitConverter, followed by an optional
 * UTF-16 parameter string. FromBinary parses a received buffer. ToBinary builds one and sets the
 * length from the encoded parameter.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Zalvozo.MusicPlayer.Interop.Controllers
{
    internal class RemoteControlMessage
    {
        // Members
        protected uint length;
        protected RemoteControlMessageType messageType;
        protected string param;

        // Constructors
        public RemoteControlMessage()
        {}

        public RemoteControlMessage(RemoteControlMessageType messageType)
            : this()
        {
            this.messageType = messageType;
        }

        public RemoteControlMessage(RemoteControlMessageType messageType, string param)
            : this(messageType)
        {
            this.param = param;
        }

        // Methods
        public static RemoteControlMessage FromBinary(byte[] buffer)
        {
            // A buffer shorter than the 8-byte header is rejected at once.
            if (buffer.Length < 8)
                throw new InvalidRemoteControlMessage();
            RemoteControlMessage rcm = new RemoteControlMessage();
            try
            {
                rcm.length = BitConverter.ToUInt32(buffer, 0);
                rcm.messageType = (RemoteControlMessageType)BitConverter.ToUInt32(buffer, 4);
                // The declared length, not the buffer size, bounds the parameter. A length that
                // reaches past the end of the buffer makes GetString throw, and the catch turns
                // that into InvalidRemoteControlMessage. Trailing NULs are trimmed off.
                if (rcm.length > 8)
                    rcm.param = Encoding.Unicode.GetString(buffer, 8, (int)(rcm.length - 8)).TrimEnd('\0');
            }
            catch
            {
                throw new InvalidRemoteControlMessage();
            }
            return rcm;
        }

        public byte[] ToBinary()
        {
            byte[] paramBytes = null;
            if ((this.param != null) && (this.param.Length > 0))
                paramBytes = Encoding.Unicode.GetBytes(this.param);
            // paramBytes already counts two bytes a character.
            this.length = (uint)(8 + (paramBytes != null ? paramBytes.Length : 0));
            // Example: the param "ab" encodes to 4 bytes, so length is 12 and the parameter fills
            // bytes 8 to 11.
            byte[] buffer = new byte[this.length];
            BitConverter.GetBytes(this.length).CopyTo(buffer, 0);
            BitConverter.GetBytes((uint)this.messageType).CopyTo(buffer, 4);
            if (paramBytes != null)
                paramBytes.CopyTo(buffer, 8);
            return buffer;
        }

        // Properties
        public RemoteControlMessageType MessageType
        {
            get { return this.messageType; }
            set { this.messageType = value; }
        }

        public string Param
        {
            get { return this.param; }
            set { this.param = value; }
        }
    }
}
