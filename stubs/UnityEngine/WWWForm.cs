// Stand-in for Unity's WWWForm: form fields posted by WWW, encoded as application/x-www-form-urlencoded.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		readonly StringBuilder m_body = new StringBuilder();

		public void AddField(string fieldName, string value)
		{
			if (m_body.Length > 0) m_body.Append('&');
			m_body.Append(WWW.EscapeURL(fieldName)).Append('=').Append(WWW.EscapeURL(value ?? ""));
		}

		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

		public byte[] data { get { return Encoding.UTF8.GetBytes(m_body.ToString()); } }

		public Dictionary<string, string> headers
		{
			get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; }
		}
	}
}
