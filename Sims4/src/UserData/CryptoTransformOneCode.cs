/*
 * XORs each byte of a block with the byte at the same position in the code array. The code's
 * length serves as both input and output block size, so a block transformed twice comes back
 * unchanged.
 */
using System;
using System.Security.Cryptography;

namespace Sims4.UserData {
	internal class CryptoTransformOneCode : ICryptoTransform {
		int codeSize;
		byte[] code;

		public CryptoTransformOneCode(byte[] code) {
			this.code = code;
			if(code != null)
				codeSize = code.Length;
		}

		public bool CanReuseTransform { get { return true; } }
		public bool CanTransformMultipleBlocks { get { return true; } }
		public int InputBlockSize { get { return codeSize; } }
		public int OutputBlockSize { get { return codeSize; } }

		public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset) {
			int i = 0;
			while(i < inputCount) {
				for(int j = 0; j < codeSize; j++) {
					// Example: with code {0x10, 0x20}, input bytes 0x01, 0x02 become 0x11, 0x22.
					outputBuffer[outputOffset + i] = (byte)(inputBuffer[inputOffset + i] ^ code[j]);
					i++;
				}
			}
			return i;
		}
		/// <summary>
		/// Returns a copy of the leftover bytes as they are, without applying the code.
		/// </summary>
		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount) {
			byte[] result = new byte[inputCount];
			Array.Copy(inputBuffer, result, inputCount);
			return result;
		}
		public void Dispose() {
			if(code != null)
				code = null;
		}
	}
}
