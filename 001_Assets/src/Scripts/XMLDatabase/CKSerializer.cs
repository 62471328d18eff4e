using System;
using System.IO;
using System.Text;

// 테이블 Byte 형식 : 값을 차례대로 little-endian 으로 기록
// int/uint/float 4 byte, ulong 8 byte, bool 1 byte,
// string 은 UTF-8 byte 수(int, null 은 -1) 다음 byte 들
public class CKSerializer
{
	MemoryStream m_pStream;
	BinaryWriter m_pWriter;
	BinaryReader m_pReader;

	// 쓰기용
	public CKSerializer()
	{
		m_pStream = new MemoryStream();
		m_pWriter = new BinaryWriter(m_pStream, Encoding.UTF8);
	}

	// 읽기용
	public CKSerializer(byte[] pByte)
	{
		if (null == pByte)
			throw new ArgumentNullException("pByte");
		m_pStream = new MemoryStream(pByte, false);
		m_pReader = new BinaryReader(m_pStream, Encoding.UTF8);
	}

	// 지금까지 쓴(읽기용이면 읽을) byte 전체
	public byte[] ByteArray
	{
		get
		{
			if (null != m_pWriter)
				m_pWriter.Flush();
			return m_pStream.ToArray();
		}
	}

	//======================================================================================
	// 쓰기
	//=====================================================================================>>
	public void Serialize(int iValue)		{ Writer.Write(iValue); }
	public void Serialize(uint iValue)		{ Writer.Write(iValue); }
	public void Serialize(ulong iValue)		{ Writer.Write(iValue); }
	public void Serialize(float fValue)		{ Writer.Write(fValue); }
	public void Serialize(bool bValue)		{ Writer.Write(bValue); }

	public void Serialize(string strValue)
	{
		if (null == strValue)
		{
			Writer.Write(-1);
			return;
		}
		byte[] pByte = Encoding.UTF8.GetBytes(strValue);
		Writer.Write(pByte.Length);
		Writer.Write(pByte);
	}

	//======================================================================================
	// 읽기
	//=====================================================================================>>
	public int DeserializeInt()			{ return Reader.ReadInt32(); }
	public uint DeserializeuInt()		{ return Reader.ReadUInt32(); }
	public ulong DeserializeuLong()		{ return Reader.ReadUInt64(); }
	public float DeserializeFloat()		{ return Reader.ReadSingle(); }
	public bool DeserializeBool()		{ return Reader.ReadBoolean(); }

	public string DeserializeString()
	{
		int iLength = Reader.ReadInt32();
		if (-1 == iLength)
			return null;
		if (iLength < 0 || iLength > m_pStream.Length - m_pStream.Position)
			throw new InvalidDataException(string.Format("CKSerializer : wrong string length {0}", iLength));
		return Encoding.UTF8.GetString(Reader.ReadBytes(iLength));
	}

	BinaryWriter Writer
	{
		get
		{
			if (null == m_pWriter)
				throw new InvalidOperationException("CKSerializer : made for reading");
			return m_pWriter;
		}
	}

	BinaryReader Reader
	{
		get
		{
			if (null == m_pReader)
				throw new InvalidOperationException("CKSerializer : made for writing");
			return m_pReader;
		}
	}
}
