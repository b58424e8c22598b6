/*
 * Platform create-bundle request that CreateComboBundleRequestMapper fills from a framework
 * request.
 */
using System.Collections.Generic;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.Framework.Client.Services.Platform.ComboBundles
{
    public interface ICreateBundle
    {
        string BundleTypeId { get; set; }

        IList<IAddUpdateProduct> Products { get; set; }
    }
}
