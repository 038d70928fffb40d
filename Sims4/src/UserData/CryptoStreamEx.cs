/*
 * Wraps CryptoStream so that disposing it can leave the wrapped stream open. In write mode with
 * leaveOpen set, the pending final block is flushed first, and base disposal then runs with
 * disposing set to false so that the wrapped stream is not closed.
 */
using System.IO;
using System.Security.Cryptography;

namespace Sims4.UserData {
	// This helper class can flush last bytes while leaving the underlying stream open.
	internal class CryptoStreamEx : CryptoStream {
		CryptoStreamMode _transformMode;
		bool _leaveOpen;

		public CryptoStreamEx(Stream stream, ICryptoTransform transform, CryptoStreamMode mode) : this(stream, transform, mode, false) {}

		public CryptoStreamEx(Stream stream, ICryptoTransform transform, CryptoStreamMode mode, bool leaveOpen) : base(stream, transform, mode) {
			_transformMode = mode;
			_leaveOpen = leaveOpen;
		}
		protected override void Dispose(bool disposing) {
			try {
				if(disposing && _leaveOpen && _transformMode == CryptoStreamMode.Write && !HasFlushedFinalBlock) {
					FlushFinalBlock();
				}
			} finally {
				// Passes false whenever leaveOpen is set or the mode is Read. In Read mode the
				// wrapped stream therefore stays open even when leaveOpen is false.
				base.Dispose(disposing && (_leaveOpen || _transformMode == CryptoStreamMode.Read) ? false : disposing);
			}
		}
	}
}
