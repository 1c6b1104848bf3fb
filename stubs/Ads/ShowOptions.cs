// Stand-in for the Unity Ads SDK's ShowOptions: where a shown ad's result goes.
using System;

namespace UnityEngine.Advertisements
{
	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}
}
