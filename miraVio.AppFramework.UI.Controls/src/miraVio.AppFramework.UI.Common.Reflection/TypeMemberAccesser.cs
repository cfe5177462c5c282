using System;
using System.Reflection;

namespace miraVio.AppFramework.UI.Common.Reflection
{
	/// <summary>Reads members of objects whose type the caller does not know.</summary>
	public static class TypeMemberAccesser
	{
		/// <summary>The value of the public field of that name; an object without it throws MissingFieldException.</summary>
		public static object GetFieldValue(string fieldName, object target)
		{
			FieldInfo field = target.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.Public);
			if (field == null) throw new MissingFieldException(target.GetType().FullName, fieldName);
			return field.GetValue(target);
		}
	}
}
