using Microsoft.Extensions.DependencyInjection;

namespace Evvitor.Service.Operations.Client.Skills
{
    /// <summary>
    /// Extension methods kept only so existing callers compile; both return the collection
    /// unchanged and register nothing.
    /// </summary>
    public static class FeatureServiceExtensions
    {
        /// <summary>
        /// Returns the same collection so chained registration calls keep working.
        /// </summary>
        [Obsolete("Does nothing. AddOperationServiceClient() will add the feature service, too.")]
        public static IServiceCollection AddFeatureService(this IServiceCollection services)
        {
            // Only a dummy method to support transition period where applications were
            // able to use the feature service with AddFeatureService().

            return services;
        }

        [Obsolete("Does nothing. AddTransientOperationServiceClient() will add the feature service, too.")]
        public static IServiceCollection AddTransientFeatureService(this IServiceCollection services)
        {
            // Only a dummy method to support transition period where applications were
            // able to use the feature service with AddTransientFeatureService().

            return services;
        }
    }
}
