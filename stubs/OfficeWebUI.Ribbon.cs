// Stand-in for the OfficeWebUI ribbon library, which no registry serves: plain holders that
// nothing renders here.
using System.Collections.Generic;

namespace OfficeWebUI.Ribbon
{
	public class RibbonContext
	{
		public string ID
		{
			get;set;
		}

		public List<RibbonTab> Tabs
		{
			get;
		} = new List<RibbonTab>();
	}

	public class RibbonTab
	{
		public string Text
		{
			get;set;
		}
	}
}
