#pragma warning disable
namespace Refit.Implementation
{
    using global::System;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Linq;
    using global::System.Net;
    using global::System.Net.Http;
    using global::System.Net.Http.Headers;
    using global::System.Reflection;
    using global::System.Runtime.Serialization;
    using global::System.Text;
    using global::System.Threading.Tasks;
    using global::Newtonsoft.Json;
    using global::Refit;
    using global::Evvitor.Service.Operations.Models.DataTransfer;
    using global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;
    using global::Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning;
    using global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings;
    using global::Evvitor.Service.Operations.Models.DataTransfer.Migrations;
    using global::Evvitor.Service.Operations.Models.Options;
    using global::Evvitor.Service.Operations.Client;
    using global::System.Collections.Generic;
    
    /// <inheritdoc />
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::Evvitor.Service.Operations.ClientRefitInternalGenerated.Preserve]
    
    internal static class GeneratedEvvitor_Service_Operations_Client
    {
        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::Evvitor.Service.Operations.ClientRefitInternalGenerated.Preserve]
        private class EvvitorServiceOperationsClientIOperationServiceApi : global::Evvitor.Service.Operations.Client.IOperationServiceApi
        {
            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }

            readonly global::Refit.IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public EvvitorServiceOperationsClientIOperationServiceApi(
                global::System.Net.Http.HttpClient client,
                global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto>> AddAvailableFeatureFlagAsync(global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto featureFlag, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { featureFlag, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddAvailableFeatureFlagAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.UserV2Dto>> AddCompanyAffiliationAsync(string companyId, global::Evvitor.Service.Operations.Models.DataTransfer.UserV2Dto user, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, user, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddCompanyAffiliationAsync", new global::System.Type[] { typeof(string), typeof(global::Evvitor.Service.Operations.Models.DataTransfer.UserV2Dto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.UserV2Dto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto>> AddCompanyAsync(global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto company, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { company, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddCompanyAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto>> AddCompanyFeatureFlagAsync(global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto featureFlag, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { featureFlag, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddCompanyFeatureFlagAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto>> AddProductAsync(global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto product, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { product, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddProductAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto>> AddProductEnvironmentAsync(global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto productEnvironment, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productEnvironment, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddProductEnvironmentAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>> AddProductInstanceAsync(global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto productInstance, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productInstance, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddProductInstanceAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProvisioningSettingDto>> AddProvisioningSettingAsync(string productEnvironmentId, global::Evvitor.Service.Operations.Models.DataTransfer.ProvisioningSettingDto provisioningSetting, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productEnvironmentId, provisioningSetting, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddProvisioningSettingAsync", new global::System.Type[] { typeof(string), typeof(global::Evvitor.Service.Operations.Models.DataTransfer.ProvisioningSettingDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProvisioningSettingDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto>> AddUserFeatureFlagAsync(global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto featureFlag, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { featureFlag, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddUserFeatureFlagAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<string>> CreateInteropTokenAsync(string targetAudience, string accessGrants, string clientId, string clientSecret, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { targetAudience, accessGrants, clientId, clientSecret, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateInteropTokenAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<string>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionResultDto>> CreatePackageDefinitionAsync(global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionInputDto packageDefinitionInputDto, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { packageDefinitionInputDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreatePackageDefinitionAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionInputDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionResultDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning.StartPackageProvisioningResultDto>> CreatePackageProvisioningAsync(global::Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning.PackageProvisioningInputDto packageProvisioningInputDto, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { packageProvisioningInputDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreatePackageProvisioningAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning.PackageProvisioningInputDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning.StartPackageProvisioningResultDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse> DeleteAvailableFeatureFlagAsync(string featureFlagId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { featureFlagId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteAvailableFeatureFlagAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse> DeleteCompanyAffiliationAsync(string companyId, string userId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, userId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteCompanyAffiliationAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse> DeleteCompanyAsync(string companyId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteCompanyAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse> DeleteCompanyFeatureFlagAsync(string companyId, string featureFlagId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, featureFlagId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteCompanyFeatureFlagAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse> DeleteProductAsync(string productId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteProductAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse> DeleteProductEnvironmentAsync(string productEnvironmentId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productEnvironmentId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteProductEnvironmentAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse> DeleteProductInstanceAsync(string productInstanceId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productInstanceId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteProductInstanceAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse> DeleteProvisioningSettingAsync(string productEnvironmentId, string settingName, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productEnvironmentId, settingName, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteProvisioningSettingAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse> DeleteUserFeatureFlagAsync(string userId, string featureFlagId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { userId, featureFlagId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteUserFeatureFlagAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto>>> GetAffiliatedCompaniesAsync(string userId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { userId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAffiliatedCompaniesAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.UserV2Dto>>> GetAffiliatedUsersAsync(string companyId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAffiliatedUsersAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.UserV2Dto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto>> GetAvailableFeatureFlagAsync(string featureFlagId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { featureFlagId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAvailableFeatureFlagAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto>>> GetAvailableFeatureFlagsAsync(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAvailableFeatureFlagsAsync", new global::System.Type[] { typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto>>> GetCompaniesAsync(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCompaniesAsync", new global::System.Type[] { typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.UserV2Dto>> GetCompanyAffiliationAsync(string companyId, string userId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, userId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCompanyAffiliationAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.UserV2Dto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto>> GetCompanyAsync(string companyId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCompanyAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto>>> GetCompanyFeatureFlagsByCompanyIdAsync(string companyId, bool includeDetails, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, includeDetails, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCompanyFeatureFlagsByCompanyIdAsync", new global::System.Type[] { typeof(string), typeof(bool), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto>>> GetCompanyFeatureFlagsByFeatureFlagIdAsync(string featureFlagId, bool includeDetails, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { featureFlagId, includeDetails, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCompanyFeatureFlagsByFeatureFlagIdAsync", new global::System.Type[] { typeof(string), typeof(bool), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.Options.DeploymentOptions>> GetDeploymentInfoAsync(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDeploymentInfoAsync", new global::System.Type[] { typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.Options.DeploymentOptions>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.FeatureFlagsDto>>> GetFeatureFlagsOfCurrentUserWithinCompany(string companyId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFeatureFlagsOfCurrentUserWithinCompany", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.FeatureFlagsDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.FeatureFlagsDto>>> GetFeatureFlagsOfUserWithinCompany(string companyId, string userId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, userId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFeatureFlagsOfUserWithinCompany", new global::System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.FeatureFlagsDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<string>> GetJsonWebKeySetsAsync(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetJsonWebKeySetsAsync", new global::System.Type[] { typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<string>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<object>> GetOpenIdConfigurationAsync(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetOpenIdConfigurationAsync", new global::System.Type[] { typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<object>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionResultDto>> GetPackageDefinitionByIdAsync(int packageDefinitionId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { packageDefinitionId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPackageDefinitionByIdAsync", new global::System.Type[] { typeof(int), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionResultDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionResultDto>>> GetPackageDefinitionsAsync(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPackageDefinitionsAsync", new global::System.Type[] { typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionResultDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning.PackageProvisioningResultDto>>> GetPackageProvisioningsAsync(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPackageProvisioningsAsync", new global::System.Type[] { typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning.PackageProvisioningResultDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto>> GetProductAsync(string productId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto>> GetProductEnvironmentAsync(string productEnvironmentId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productEnvironmentId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductEnvironmentAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto>>> GetProductEnvironmentsAsync(string productId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductEnvironmentsAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>> GetProductInstanceAsync(string productInstanceId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productInstanceId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductInstanceAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>>> GetProductInstanceClientsAsync(string productInstanceId, string clientProductEnvironmentId, string clientProductId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productInstanceId, clientProductEnvironmentId, clientProductId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductInstanceClientsAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>>> GetProductInstancesAsync(string companyId, string productEnvironmentId, string productId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, productEnvironmentId, productId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductInstancesAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>>> GetProductInstanceServersAsync(string productInstanceId, string serverProductEnvironmentId, string serverProductId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productInstanceId, serverProductEnvironmentId, serverProductId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductInstanceServersAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto>>> GetProductsAsync(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductsAsync", new global::System.Type[] { typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<string>> GetProvisioningAdaptiveCardAsync(string productEnvironmentId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productEnvironmentId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProvisioningAdaptiveCardAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<string>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.ProductInstanceProvisioningDto>> GetProvisioningAsync(int provisioningId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { provisioningId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProvisioningAsync", new global::System.Type[] { typeof(int), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.ProductInstanceProvisioningDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.ProductInstanceProvisioningResultPage>> GetProvisioningsAsync(global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.ProvisioningState? state, int? pageIndex, int? pageSize, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { state, pageIndex, pageSize, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProvisioningsAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.ProvisioningState?), typeof(int?), typeof(int?), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.ProductInstanceProvisioningResultPage>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProvisioningSettingDto>> GetProvisioningSettingAsync(string productEnvironmentId, string settingName, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productEnvironmentId, settingName, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProvisioningSettingAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProvisioningSettingDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProvisioningSettingDto>>> GetProvisioningSettingsAsync(string productEnvironmentId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productEnvironmentId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProvisioningSettingsAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProvisioningSettingDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.ProductInstanceProvisioningDto>> GetProvisioningStatusAsync(int provisioningId, string callbackToken, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { provisioningId, callbackToken, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProvisioningStatusAsync", new global::System.Type[] { typeof(int), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.ProductInstanceProvisioningDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<string>> GetPublicKeyAsync(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPublicKeyAsync", new global::System.Type[] { typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<string>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Migrations.EvvitorUserMigrationDto>> GetEvvitorUserMigrationAsync(int migrationId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { migrationId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetEvvitorUserMigrationAsync", new global::System.Type[] { typeof(int), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Migrations.EvvitorUserMigrationDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Migrations.EvvitorUserMigrationResultPage>> GetEvvitorUserMigrationsAsync(global::Evvitor.Service.Operations.Models.DataTransfer.Migrations.MigrationState? state, int? pageIndex, int? pageSize, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { state, pageIndex, pageSize, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetEvvitorUserMigrationsAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.Migrations.MigrationState?), typeof(int?), typeof(int?), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Migrations.EvvitorUserMigrationResultPage>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.UserV2Dto>> GetUserAsync(string userId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { userId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetUserAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.UserV2Dto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto>>> GetUserFeatureFlagsByFeatureFlagIdAsync(string featureFlagId, bool includeDetails, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { featureFlagId, includeDetails, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetUserFeatureFlagsByFeatureFlagIdAsync", new global::System.Type[] { typeof(string), typeof(bool), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto>>> GetUserFeatureFlagsByUserIdAsync(string userId, bool includeDetails, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { userId, includeDetails, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetUserFeatureFlagsByUserIdAsync", new global::System.Type[] { typeof(string), typeof(bool), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.FinishProductInstanceProvisioningResult>> SetProvisioningToFailureAsync(int provisioningId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { provisioningId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("SetProvisioningToFailureAsync", new global::System.Type[] { typeof(int), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.FinishProductInstanceProvisioningResult>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.FinishProductInstanceProvisioningResult>> SetProvisioningToSuccessAsync(int provisioningId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { provisioningId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("SetProvisioningToSuccessAsync", new global::System.Type[] { typeof(int), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.FinishProductInstanceProvisioningResult>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.StartProductInstanceProvisioningResult>> StartProvisioningAsync(global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.ProductInstanceProvisioningDto provisioning, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { provisioning, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("StartProvisioningAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.ProductInstanceProvisioningDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.StartProductInstanceProvisioningResult>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Migrations.EvvitorUserMigrationDto>> StartEvvitorUserMigrationAsync(global::Evvitor.Service.Operations.Models.DataTransfer.Migrations.EvvitorUserMigrationDto evvitorUserMigration, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { evvitorUserMigration, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("StartEvvitorUserMigrationAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.Migrations.EvvitorUserMigrationDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Migrations.EvvitorUserMigrationDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto>> UpdateAvailableFeatureFlagAsync(string featureFlagId, global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto featureFlag, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { featureFlagId, featureFlag, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateAvailableFeatureFlagAsync", new global::System.Type[] { typeof(string), typeof(global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto>> UpdateCompanyAsync(string companyId, global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto company, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, company, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateCompanyAsync", new global::System.Type[] { typeof(string), typeof(global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto>> UpdateCompanyFeatureFlagAsync(string companyId, string featureFlagId, global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto featureFlag, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, featureFlagId, featureFlag, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateCompanyFeatureFlagAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse> UpdateInstanceProvisioningsAsync(string productEnvironmentId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productEnvironmentId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateInstanceProvisioningsAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionResultDto>> UpdatePackageDefinitionAsync(int packageDefinitionId, global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionInputDto packageDefinitionInputDto, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { packageDefinitionId, packageDefinitionInputDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdatePackageDefinitionAsync", new global::System.Type[] { typeof(int), typeof(global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionInputDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionResultDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto>> UpdateProductAsync(string productId, global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto product, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productId, product, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateProductAsync", new global::System.Type[] { typeof(string), typeof(global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto>> UpdateProductEnvironmentAsync(string productEnvironmentId, global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto productEnvironment, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productEnvironmentId, productEnvironment, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateProductEnvironmentAsync", new global::System.Type[] { typeof(string), typeof(global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>> UpdateProductInstanceAsync(string productInstanceId, global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto productInstance, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productInstanceId, productInstance, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateProductInstanceAsync", new global::System.Type[] { typeof(string), typeof(global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse> UpdateProvisioningsAsync(string productInstanceId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productInstanceId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateProvisioningsAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto>> UpdateUserFeatureFlagAsync(string userId, string featureFlagId, global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto featureFlag, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { userId, featureFlagId, featureFlag, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateUserFeatureFlagAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.AddAvailableFeatureFlagAsync(global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto featureFlag, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { featureFlag, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddAvailableFeatureFlagAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.UserV2Dto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.AddCompanyAffiliationAsync(string companyId, global::Evvitor.Service.Operations.Models.DataTransfer.UserV2Dto user, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, user, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddCompanyAffiliationAsync", new global::System.Type[] { typeof(string), typeof(global::Evvitor.Service.Operations.Models.DataTransfer.UserV2Dto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.UserV2Dto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.AddCompanyAsync(global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto company, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { company, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddCompanyAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.AddCompanyFeatureFlagAsync(global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto featureFlag, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { featureFlag, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddCompanyFeatureFlagAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.AddProductAsync(global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto product, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { product, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddProductAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.AddProductEnvironmentAsync(global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto productEnvironment, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productEnvironment, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddProductEnvironmentAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.AddProductInstanceAsync(global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto productInstance, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productInstance, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddProductInstanceAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProvisioningSettingDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.AddProvisioningSettingAsync(string productEnvironmentId, global::Evvitor.Service.Operations.Models.DataTransfer.ProvisioningSettingDto provisioningSetting, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productEnvironmentId, provisioningSetting, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddProvisioningSettingAsync", new global::System.Type[] { typeof(string), typeof(global::Evvitor.Service.Operations.Models.DataTransfer.ProvisioningSettingDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProvisioningSettingDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.AddUserFeatureFlagAsync(global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto featureFlag, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { featureFlag, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddUserFeatureFlagAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<string>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.CreateInteropTokenAsync(string targetAudience, string accessGrants, string clientId, string clientSecret, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { targetAudience, accessGrants, clientId, clientSecret, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateInteropTokenAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<string>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionResultDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.CreatePackageDefinitionAsync(global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionInputDto packageDefinitionInputDto, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { packageDefinitionInputDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreatePackageDefinitionAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionInputDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionResultDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning.StartPackageProvisioningResultDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.CreatePackageProvisioningAsync(global::Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning.PackageProvisioningInputDto packageProvisioningInputDto, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { packageProvisioningInputDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreatePackageProvisioningAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning.PackageProvisioningInputDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning.StartPackageProvisioningResultDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse> global::Evvitor.Service.Operations.Client.IOperationServiceApi.DeleteAvailableFeatureFlagAsync(string featureFlagId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { featureFlagId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteAvailableFeatureFlagAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse> global::Evvitor.Service.Operations.Client.IOperationServiceApi.DeleteCompanyAffiliationAsync(string companyId, string userId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, userId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteCompanyAffiliationAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse> global::Evvitor.Service.Operations.Client.IOperationServiceApi.DeleteCompanyAsync(string companyId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteCompanyAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse> global::Evvitor.Service.Operations.Client.IOperationServiceApi.DeleteCompanyFeatureFlagAsync(string companyId, string featureFlagId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, featureFlagId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteCompanyFeatureFlagAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse> global::Evvitor.Service.Operations.Client.IOperationServiceApi.DeleteProductAsync(string productId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteProductAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse> global::Evvitor.Service.Operations.Client.IOperationServiceApi.DeleteProductEnvironmentAsync(string productEnvironmentId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productEnvironmentId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteProductEnvironmentAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse> global::Evvitor.Service.Operations.Client.IOperationServiceApi.DeleteProductInstanceAsync(string productInstanceId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productInstanceId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteProductInstanceAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse> global::Evvitor.Service.Operations.Client.IOperationServiceApi.DeleteProvisioningSettingAsync(string productEnvironmentId, string settingName, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productEnvironmentId, settingName, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteProvisioningSettingAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse> global::Evvitor.Service.Operations.Client.IOperationServiceApi.DeleteUserFeatureFlagAsync(string userId, string featureFlagId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { userId, featureFlagId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteUserFeatureFlagAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto>>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetAffiliatedCompaniesAsync(string userId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { userId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAffiliatedCompaniesAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.UserV2Dto>>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetAffiliatedUsersAsync(string companyId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAffiliatedUsersAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.UserV2Dto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetAvailableFeatureFlagAsync(string featureFlagId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { featureFlagId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAvailableFeatureFlagAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto>>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetAvailableFeatureFlagsAsync(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAvailableFeatureFlagsAsync", new global::System.Type[] { typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto>>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetCompaniesAsync(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCompaniesAsync", new global::System.Type[] { typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.UserV2Dto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetCompanyAffiliationAsync(string companyId, string userId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, userId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCompanyAffiliationAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.UserV2Dto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetCompanyAsync(string companyId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCompanyAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto>>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetCompanyFeatureFlagsByCompanyIdAsync(string companyId, bool includeDetails, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, includeDetails, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCompanyFeatureFlagsByCompanyIdAsync", new global::System.Type[] { typeof(string), typeof(bool), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto>>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetCompanyFeatureFlagsByFeatureFlagIdAsync(string featureFlagId, bool includeDetails, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { featureFlagId, includeDetails, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCompanyFeatureFlagsByFeatureFlagIdAsync", new global::System.Type[] { typeof(string), typeof(bool), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.Options.DeploymentOptions>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetDeploymentInfoAsync(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDeploymentInfoAsync", new global::System.Type[] { typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.Options.DeploymentOptions>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.FeatureFlagsDto>>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetFeatureFlagsOfCurrentUserWithinCompany(string companyId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFeatureFlagsOfCurrentUserWithinCompany", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.FeatureFlagsDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.FeatureFlagsDto>>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetFeatureFlagsOfUserWithinCompany(string companyId, string userId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, userId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFeatureFlagsOfUserWithinCompany", new global::System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.FeatureFlagsDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<string>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetJsonWebKeySetsAsync(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetJsonWebKeySetsAsync", new global::System.Type[] { typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<string>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<object>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetOpenIdConfigurationAsync(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetOpenIdConfigurationAsync", new global::System.Type[] { typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<object>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionResultDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetPackageDefinitionByIdAsync(int packageDefinitionId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { packageDefinitionId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPackageDefinitionByIdAsync", new global::System.Type[] { typeof(int), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionResultDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionResultDto>>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetPackageDefinitionsAsync(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPackageDefinitionsAsync", new global::System.Type[] { typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionResultDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning.PackageProvisioningResultDto>>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetPackageProvisioningsAsync(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPackageProvisioningsAsync", new global::System.Type[] { typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning.PackageProvisioningResultDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetProductAsync(string productId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetProductEnvironmentAsync(string productEnvironmentId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productEnvironmentId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductEnvironmentAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto>>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetProductEnvironmentsAsync(string productId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductEnvironmentsAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetProductInstanceAsync(string productInstanceId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productInstanceId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductInstanceAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetProductInstanceClientsAsync(string productInstanceId, string clientProductEnvironmentId, string clientProductId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productInstanceId, clientProductEnvironmentId, clientProductId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductInstanceClientsAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetProductInstancesAsync(string companyId, string productEnvironmentId, string productId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, productEnvironmentId, productId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductInstancesAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetProductInstanceServersAsync(string productInstanceId, string serverProductEnvironmentId, string serverProductId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productInstanceId, serverProductEnvironmentId, serverProductId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductInstanceServersAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto>>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetProductsAsync(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductsAsync", new global::System.Type[] { typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<string>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetProvisioningAdaptiveCardAsync(string productEnvironmentId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productEnvironmentId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProvisioningAdaptiveCardAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<string>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.ProductInstanceProvisioningDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetProvisioningAsync(int provisioningId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { provisioningId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProvisioningAsync", new global::System.Type[] { typeof(int), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.ProductInstanceProvisioningDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.ProductInstanceProvisioningResultPage>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetProvisioningsAsync(global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.ProvisioningState? state, int? pageIndex, int? pageSize, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { state, pageIndex, pageSize, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProvisioningsAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.ProvisioningState?), typeof(int?), typeof(int?), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.ProductInstanceProvisioningResultPage>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProvisioningSettingDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetProvisioningSettingAsync(string productEnvironmentId, string settingName, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productEnvironmentId, settingName, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProvisioningSettingAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProvisioningSettingDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProvisioningSettingDto>>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetProvisioningSettingsAsync(string productEnvironmentId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productEnvironmentId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProvisioningSettingsAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.ProvisioningSettingDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.ProductInstanceProvisioningDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetProvisioningStatusAsync(int provisioningId, string callbackToken, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { provisioningId, callbackToken, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProvisioningStatusAsync", new global::System.Type[] { typeof(int), typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.ProductInstanceProvisioningDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<string>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetPublicKeyAsync(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPublicKeyAsync", new global::System.Type[] { typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<string>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Migrations.EvvitorUserMigrationDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetEvvitorUserMigrationAsync(int migrationId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { migrationId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetEvvitorUserMigrationAsync", new global::System.Type[] { typeof(int), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Migrations.EvvitorUserMigrationDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Migrations.EvvitorUserMigrationResultPage>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetEvvitorUserMigrationsAsync(global::Evvitor.Service.Operations.Models.DataTransfer.Migrations.MigrationState? state, int? pageIndex, int? pageSize, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { state, pageIndex, pageSize, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetEvvitorUserMigrationsAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.Migrations.MigrationState?), typeof(int?), typeof(int?), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Migrations.EvvitorUserMigrationResultPage>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.UserV2Dto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetUserAsync(string userId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { userId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetUserAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.UserV2Dto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto>>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetUserFeatureFlagsByFeatureFlagIdAsync(string featureFlagId, bool includeDetails, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { featureFlagId, includeDetails, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetUserFeatureFlagsByFeatureFlagIdAsync", new global::System.Type[] { typeof(string), typeof(bool), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto>>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.GetUserFeatureFlagsByUserIdAsync(string userId, bool includeDetails, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { userId, includeDetails, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetUserFeatureFlagsByUserIdAsync", new global::System.Type[] { typeof(string), typeof(bool), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.IReadOnlyCollection<global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto>>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.FinishProductInstanceProvisioningResult>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.SetProvisioningToFailureAsync(int provisioningId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { provisioningId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("SetProvisioningToFailureAsync", new global::System.Type[] { typeof(int), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.FinishProductInstanceProvisioningResult>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.FinishProductInstanceProvisioningResult>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.SetProvisioningToSuccessAsync(int provisioningId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { provisioningId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("SetProvisioningToSuccessAsync", new global::System.Type[] { typeof(int), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.FinishProductInstanceProvisioningResult>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.StartProductInstanceProvisioningResult>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.StartProvisioningAsync(global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.ProductInstanceProvisioningDto provisioning, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { provisioning, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("StartProvisioningAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.ProductInstanceProvisioningDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Provisionings.StartProductInstanceProvisioningResult>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Migrations.EvvitorUserMigrationDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.StartEvvitorUserMigrationAsync(global::Evvitor.Service.Operations.Models.DataTransfer.Migrations.EvvitorUserMigrationDto evvitorUserMigration, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { evvitorUserMigration, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("StartEvvitorUserMigrationAsync", new global::System.Type[] { typeof(global::Evvitor.Service.Operations.Models.DataTransfer.Migrations.EvvitorUserMigrationDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.Migrations.EvvitorUserMigrationDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.UpdateAvailableFeatureFlagAsync(string featureFlagId, global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto featureFlag, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { featureFlagId, featureFlag, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateAvailableFeatureFlagAsync", new global::System.Type[] { typeof(string), typeof(global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.AvailableFeatureFlagDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.UpdateCompanyAsync(string companyId, global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto company, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, company, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateCompanyAsync", new global::System.Type[] { typeof(string), typeof(global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.UpdateCompanyFeatureFlagAsync(string companyId, string featureFlagId, global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto featureFlag, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { companyId, featureFlagId, featureFlag, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateCompanyFeatureFlagAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.CompanyFeatureFlagDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse> global::Evvitor.Service.Operations.Client.IOperationServiceApi.UpdateInstanceProvisioningsAsync(string productEnvironmentId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productEnvironmentId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateInstanceProvisioningsAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionResultDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.UpdatePackageDefinitionAsync(int packageDefinitionId, global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionInputDto packageDefinitionInputDto, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { packageDefinitionId, packageDefinitionInputDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdatePackageDefinitionAsync", new global::System.Type[] { typeof(int), typeof(global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionInputDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.PackageDefinitionResultDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.UpdateProductAsync(string productId, global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto product, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productId, product, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateProductAsync", new global::System.Type[] { typeof(string), typeof(global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.UpdateProductEnvironmentAsync(string productEnvironmentId, global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto productEnvironment, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productEnvironmentId, productEnvironment, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateProductEnvironmentAsync", new global::System.Type[] { typeof(string), typeof(global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductEnvironmentDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.UpdateProductInstanceAsync(string productInstanceId, global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto productInstance, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productInstanceId, productInstance, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateProductInstanceAsync", new global::System.Type[] { typeof(string), typeof(global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.ProductInstanceDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse> global::Evvitor.Service.Operations.Client.IOperationServiceApi.UpdateProvisioningsAsync(string productInstanceId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { productInstanceId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateProvisioningsAsync", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto>> global::Evvitor.Service.Operations.Client.IOperationServiceApi.UpdateUserFeatureFlagAsync(string userId, string featureFlagId, global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto featureFlag, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { userId, featureFlagId, featureFlag, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateUserFeatureFlagAsync", new global::System.Type[] { typeof(string), typeof(string), typeof(global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto), typeof(global::System.Threading.CancellationToken)}        );
                return (global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Evvitor.Service.Operations.Models.DataTransfer.UserFeatureFlagDto>>)func(Client, arguments);
            }
            
        }
        
    }
    
}
#pragma warning restore
