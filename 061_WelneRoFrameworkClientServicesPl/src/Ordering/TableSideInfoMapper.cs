/*
 * Converts table-side service info between the platform interface, concrete platform types and the
 * framework TableSideInfo. The table is called Table on the platform side and TableNumber on the
 * framework side. Each method returns null or default for a null source.
 */
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering
{
	public static class TableSideInfoMapper
	{
		public static TTableSideInfo ToPlatform<TTableSideInfo>(this ITableSideInfo tableSideInfo) where TTableSideInfo : ITableSideInfo, new()
		{
			if (tableSideInfo == null)
			{
				return default;
			}

			return new TTableSideInfo
			{
				Table = tableSideInfo.Table
			};
		}

		public static TTableSideInfo ToPlatform<TTableSideInfo>(this TableSideInfo tableSideInfo) where TTableSideInfo : ITableSideInfo, new()
		{
			if (tableSideInfo == null)
			{
				return default;
			}

			return new TTableSideInfo
			{
				Table = tableSideInfo.TableNumber
			};
		}

		public static TableSideInfo ToFramework(this ITableSideInfo tableSideInfo)
		{
			if (tableSideInfo == null)
			{
				return null;
			}

			return new TableSideInfo(tableSideInfo.Table);
		}
	}
}
