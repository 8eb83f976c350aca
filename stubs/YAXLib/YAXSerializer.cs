// Stand-in for YAXLib's serializer, which the NuGet registry here does not serve: writes an object
// as XML with System.Xml.Linq, named by the YAXLib attributes beside this file.
using System.Collections;
using System.Reflection;
using System.Xml.Linq;
using YAXLib.Attributes;

namespace YAXLib;

public class YAXSerializer(Type type)
{
	public string Serialize(object obj)
	{
		return Write(type.GetCustomAttribute<YAXSerializeAsAttribute>()?.Name ?? type.Name, obj, eachElementName: null)
			.ToString();
	}

	/// <summary>
	/// Simple values become text, collections one child per item, other objects one child per
	/// public readable property that is set.
	/// </summary>
	private static XElement Write(string name, object value, string? eachElementName)
	{
		if (value is string or Enum or decimal or DateTime or Guid || value.GetType().IsPrimitive)
			return new XElement(name, value);

		if (value is IEnumerable items)
			return new XElement(name, items.OfType<object>()
				.Select(item => Write(eachElementName ?? item.GetType().Name, item, eachElementName: null)));

		var element = new XElement(name);

		foreach (var property in value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
		{
			if (!property.CanRead || property.GetIndexParameters().Length > 0 ||
			    property.GetCustomAttribute<YAXDontSerializeAttribute>() != null)
				continue;

			var propertyValue = property.GetValue(value);

			if (propertyValue != null)
				element.Add(Write(property.GetCustomAttribute<YAXSerializeAsAttribute>()?.Name ?? property.Name,
					propertyValue, property.GetCustomAttribute<YAXCollectionAttribute>()?.EachElementName));
		}

		return element;
	}
}
