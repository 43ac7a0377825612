/*
 * Reads typed values in sequence from a byte array, moving the shared read position `_pointer`
 * forward after each value. Every read first checks the needed bytes against `_size`, so running
 * past the end throws `OutOfBoundException`. Multi-byte numbers are decoded with `BitConverter`,
 * so their byte order follows the running machine. Strings carry a length prefix whose width
 * `StringLenRW` chooses.
 */
using System;
using System.Text;

namespace VirtualWorld
{
	public class OutStream : BaseStream
	{
		protected int _size;
		/// <summary>
		/// Scratch buffer shared by `ReadString` calls and grown only for a longer string. It can
		/// therefore hold stale bytes past the current size.
		/// </summary>
		protected byte[] _stringBytes;

		public OutStream(byte[] stream)
		{
			_stream = stream;
			_pointer = 0;
			_size = stream.Length;
		}

		public Guid ReadGuid()
		{
			var bytes = new byte[16];
			get(bytes, 16);
			var guid = new Guid(bytes);
			return guid;
		}

		public int ReadInt()
		{
			checkUnderflow(4);
			var value = BitConverter.ToInt32(_stream, _pointer);
			_pointer += 4;
			return value;
		}

		public long ReadLong()
		{
			checkUnderflow(8);
			var value = BitConverter.ToInt64(_stream, _pointer);
			_pointer += 8;
			return value;
		}

		public short ReadShort()
		{
			checkUnderflow(2);
			var value = BitConverter.ToInt16(_stream, _pointer);
			_pointer += 2;
			return value;
		}

		public ushort ReadUShort()
		{
			checkUnderflow(2);
			var value = BitConverter.ToUInt16(_stream, _pointer);
			_pointer += 2;
			return value;
		}

		public float ReadFloat()
		{
			checkUnderflow(4);
			var value = BitConverter.ToSingle(_stream, _pointer);
			_pointer += 4;
			return value;
		}

		public double ReadDouble()
		{
			checkUnderflow(8);
			var value = BitConverter.ToDouble(_stream, _pointer);
			_pointer += 8;
			return value;
		}

		public byte ReadByte()
		{
			return get();
		}

		public char ReadChar()
		{
			checkUnderflow(2);
			var value = BitConverter.ToChar(_stream, _pointer);
			_pointer += 2;
			return value;
		}

		public bool ReadBool()
		{
			return get() == 1;
		}

		public string ReadString()
		{
			// Checks only that the length prefix fits; `get` checks the string body later.
			checkUnderflow(StringLenRW.GetByteNumOfStringLen());
			int size;
			if(StringLenRW.bStringLenIsShort){
				size = ReadUShort();
			}
			else{
				size = ReadInt();
			}
			if(size == 0)
			{
				return string.Empty;
			}
			// Example: a 10-byte string allocates 10 bytes. A later 4-byte string reuses that
			// buffer and decodes only its first 4 bytes.
			if (_stringBytes == null || size > _stringBytes.Length) _stringBytes = new byte[size];
			get(_stringBytes, size);
			try
			{
				return utf8.GetString(_stringBytes, 0, size);
			}
			catch (Exception e)
			{
				// A decoding failure comes back as the exception message in place of the string.
				return e.Message;
			}
		}

		protected byte get()
		{
			checkUnderflow(1);
			return Buffer.GetByte(_stream, _pointer++);
		}

		protected void get(byte[] b, int length)
		{
			checkUnderflow(length);
			Buffer.BlockCopy(_stream, _pointer, b, 0, length);
			_pointer += length;
		}

		protected void checkUnderflow(int size)
		{
			// The pointer is left unchanged when this throws.
			if (_pointer + size > _size)
			{
				throw new OutOfBoundException();
			}
		}
	}
}
