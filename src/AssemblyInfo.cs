using System;
using System.Linq;
using System.Reflection;

namespace alleBex
{
	internal sealed class AssemblyInfo
	{
		private readonly Assembly assembly;

		public AssemblyInfo(Assembly assembly = null)
		{
			this.assembly = assembly ?? Assembly.GetExecutingAssembly();
		}

		private Assembly Assembly => assembly;

		public string Title => GetAttributeValue((AssemblyTitleAttribute attribute) => attribute.Title);

		public string VersionText => Assembly.GetName().Version.ToString();

		public Version Version => Assembly.GetName().Version;

		public string Description => GetAttributeValue((AssemblyDescriptionAttribute attribute) => attribute.Description);

		public string Product => GetAttributeValue((AssemblyProductAttribute attribute) => attribute.Product);

		public string Copyright => GetAttributeValue((AssemblyCopyrightAttribute attribute) => attribute.Copyright);

		public string Company => GetAttributeValue((AssemblyCompanyAttribute attribute) => attribute.Company);

		public string Trademark => GetAttributeValue((AssemblyTrademarkAttribute attribute) => attribute.Trademark);

		private string GetAttributeValue<TAttribute>(Func<TAttribute, string> selector) where TAttribute : Attribute
		{
			object[] array = Assembly.GetCustomAttributes(typeof(TAttribute), StateCodes.GetConstant(80024) != 0);
			if (!array.Any())
			{
				return "";
			}
			return selector((TAttribute)array.First());
		}
	}
}
