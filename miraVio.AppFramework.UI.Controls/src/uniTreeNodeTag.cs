/*
 * A key, a type number and an optional object attached to tree nodes. Equality and hashing use
 * only the key and the type, so two tags with the same key and type match whatever TagObj holds.
 * ToString returns the key.
 */
namespace miraVio.AppFramework.UI.Controls
{
	public class uniTreeNodeTag
	{
		private string m_TagKey;

		private int m_TagType;

		private object m_TagObj;

		public object TagObj
		{
			get
			{
				return m_TagObj;
			}
			set
			{
				m_TagObj = value;
			}
		}

		public string TagKey
		{
			get
			{
				return m_TagKey;
			}
			set
			{
				m_TagKey = value;
			}
		}

		public int TagType
		{
			get
			{
				return m_TagType;
			}
			set
			{
				m_TagType = value;
			}
		}

		public uniTreeNodeTag()
		{
			m_TagKey = "";
			// The parameterless form starts with an empty key and type -1.
			m_TagType = -1;
			m_TagObj = null;
		}

		/// <summary>
		/// TagObj is left null here.
		/// </summary>
		public uniTreeNodeTag(string key, int type)
		{
			m_TagKey = key;
			m_TagType = type;
		}

		public uniTreeNodeTag(string key, int type, object obj)
		{
			m_TagKey = key;
			m_TagType = type;
			m_TagObj = obj;
		}

		public override string ToString()
		{
			return m_TagKey;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// An exact type check, so an instance of a subclass never equals a uniTreeNodeTag.
			if (obj.GetType() != typeof(uniTreeNodeTag))
			{
				return false;
			}
			if (((uniTreeNodeTag)obj).TagType == TagType && ((uniTreeNodeTag)obj).TagKey == TagKey)
			{
				return true;
			}
			return false;
		}

		public override int GetHashCode()
		{
			// A null key contributes 0. Equal tags share key and type, so they always hash alike.
			return m_TagType ^ (m_TagKey == null ? 0 : m_TagKey.GetHashCode());
		}
	}
}
