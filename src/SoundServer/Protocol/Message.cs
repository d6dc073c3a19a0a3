/*
 * Converts a protocol message between an object and bytes: one header byte followed by a UTF-8
 * body of key=value pairs, each ended by ";". Parse builds a Message from received bytes and
 * ToByteArray produces them. The Body property converts between that text and the dictionary.
 * Constructors that take a single content string store it under the key "Default".
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Zalvozo.MusicPlayer.SoundServer.Protocol {
    public class Message {
        public const int MAX_LENGTH = 1024;

        private Dictionary<string, string> body;
        private ProtocolHeader header;

        public Message() {
            this.header = ProtocolHeader.None;
            this.body = new Dictionary<string, string>();
        }

        public Message(ProtocolHeader header) {
            this.header = header;
            this.body = new Dictionary<string, string>();
        }

        /// <summary>
        /// The caller's dictionary is kept by reference, so later changes the caller makes to it
        /// appear in the message.
        /// </summary>
        public Message(ProtocolHeader header, Dictionary<string, string> body) {
            this.header = header;
            this.body = body;
        }

        public Message(ProtocolHeader header, string key, string content) {
            this.header = header;
            this.body = new Dictionary<string, string>();
            this.body.Add(key, content);
        }

        public Message(ProtocolHeader header, string content) {
            this.header = header;
            this.body = new Dictionary<string, string>();
            this.body.Add("Default", content);
        }

        /// <summary>
        /// Only the first length bytes are read. Length 0 leaves the header None and the body
        /// empty. For bytes h 'a' '=' '1' ';' with length 5, the header is h and the body is {a:1}.
        /// </summary>
        public static Message Parse(byte[] buffer, int length) {
            Message result = new Message();
            if (length > 0) {
                result.Header = (ProtocolHeader)buffer[0];
                if (length > 1)
                    result.Body = Encoding.UTF8.GetString(buffer, 1, length - 1);
            }
            return result;
        }

        public byte[] ToByteArray() {
            string body = this.Body;
            // One extra byte holds the header, so an empty body gives a one-byte array.
            byte[] result = new byte[Encoding.UTF8.GetByteCount(body) + 1];
            result[0] = (byte)header;
            if (body != "") Encoding.UTF8.GetBytes(body, 0, body.Length, result, 1);
            return result;
        }

        public string Body {
            get {
                string result = "";
                // For example, {a:1, b:2} becomes "a=1;b=2;". A key or value containing ';' or '='
                // is split differently when it is read back.
                foreach (string key in this.body.Keys)
                    result += key + "=" + this.body[key] + ";";
                return result;
            }
            set {
                // Replaces the whole dictionary. A pair that does not split into exactly two
                // non-empty parts is skipped, and a repeated key throws inside the try and is
                // skipped too. For example, "a=1;b;c=2=3;x=;a=9;" gives {a:1}.
                this.body = new Dictionary<string, string>();
                string[] split = value.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string s in split) {
                    try {
                        string[] t = s.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                        if (t.Length != 2)
                            throw new Exception();
                        this.body.Add(t[0], t[1]);
                    } catch {
                    }
                }
            }
        }

        public ProtocolHeader Header {
            get { return header; }
            set { header = value; }
        }

        public string this[string key] {
            get {
                // Throws KeyNotFoundException when the key is absent; the setter adds the key or
                // replaces its value.
                return body[key];
            }
            set {
                if (body.ContainsKey(key))
                    body[key] = value;
                else
                    body.Add(key, value);
            }
        }
    }
}
