using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Evvitor.Base.Caching;
using Evvitor.Service.Operations.Client.Security;
using Evvitor.Service.Operations.Client.Skills;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Abstractions.Skills.ConnectedServerProductInstanceUrlResolver;
using Evvitor.Abstractions.Skills.Features;

namespace Evvitor.Service.Operations.Client
{
	/// <summary>
	/// Contains extension methods for the <see cref="IOperationServiceClient"/> type.
	/// </summary>
	public static class OperationServiceClientExtensions
	{
		/// <summary>
		/// Adds the operation service client with the given base url and http client.
		/// </summary>
		/// 
		/// <param name="services">
		/// The services.
		/// </param>
		/// 
		/// <param name="baseUrl">
		/// The base url.
		/// </param>
		/// 
		/// <param name="handler">
		/// The http message handler.
		/// </param>
		///
		/// <param name="disposeHandler">
		/// true if the inner handler should be disposed of by Dispose(),
		/// false if you intend to reuse the inner handler.
		/// </param>
		///
		/// <returns>
		/// A reference to the same <see cref="IServiceCollection"/> with the newly added scoped <see cref="IOperationServiceClient"/>.
		/// </returns>
		public static IServiceCollection AddOperationServiceClient( this IServiceCollection services, string baseUrl, HttpMessageHandler handler, bool disposeHandler = true )
		{
			// The client is built once, on first resolution, and shared for the lifetime of the
			// container. The caller's handler is captured by the lambda. With disposeHandler true,
			// disposing the client also disposes that handler. Repeated calls to any of these
			// methods add more IRestService and CachingService descriptors. GetRequiredService
			// returns the last one registered, while AddMemoryCache only adds its services if they
			// are absent.
			return services
				.AddSingleton<IRestService, RefitRestService>()
				.AddMemoryCache()
				.AddSingleton<CachingService>()
				.AddSingleton<IOperationServiceClient>( x => CachedInterceptor.Create( OperationServiceClient.Create(
					new OperationServiceOptions
					{
						BaseUrl = baseUrl
					},
					handler,
					x.GetRequiredService<IRestService>(),
					disposeHandler
				), x.GetRequiredService<CachingService>()))
				.AddSingleton<IFeatureService, FeatureService>()
				.AddSingleton<IConnectedServerProductInstanceUrlResolver, ConnectedServerProductInstanceUrlResolver>();
		}
		
		/// <summary>
		/// Adds the operation service client with the given base url and http client.
		/// </summary>
		/// 
		/// <param name="services">
		/// The services.
		/// </param>
		/// 
		/// <param name="configuration">
		/// The configuration.
		/// </param>
		/// 
		/// <param name="handler">
		/// The http message handler.
		/// </param>
		///
		/// <param name="disposeHandler">
		/// true if the inner handler should be disposed of by Dispose(),
		/// false if you intend to reuse the inner handler.
		/// </param>
		/// 
		/// <param name="configurationSectionName">
		/// The name of the configuration section to use.
		/// </param>
		///
		/// <returns>
		/// A reference to the same <see cref="IServiceCollection"/> with the newly added scoped <see cref="IOperationServiceClient"/>.
		/// </returns>
		public static IServiceCollection AddOperationServiceClient( this IServiceCollection services, IConfiguration configuration, HttpMessageHandler handler, bool disposeHandler = true, string configurationSectionName = "OperationService" )
		{
			// Configure binds the named section, which defaults to "OperationService". The options
			// are read through IOptions.Value when the singleton is first resolved, so later
			// changes to configuration do not reach this client. Because
			// CreateElevatedOperationServiceClient checks BaseUrl, ClientId, ClientSecret and
			// DefaultAccessGrants, the same section can also carry those values.
			return services
				.AddSingleton<IRestService, RefitRestService>()
				.AddMemoryCache()
				.AddSingleton<CachingService>()
				.Configure<OperationServiceOptions>( configuration.GetSection( configurationSectionName ) )
				.AddSingleton<IOperationServiceClient>( x => CachedInterceptor.Create( OperationServiceClient.Create(
					x.GetRequiredService<IOptions<OperationServiceOptions>>().Value,
					handler,
					x.GetRequiredService<IRestService>(),
                    disposeHandler
                ), x.GetRequiredService<CachingService>()))
				.AddSingleton<IFeatureService, FeatureService>()
				.AddSingleton<IConnectedServerProductInstanceUrlResolver, ConnectedServerProductInstanceUrlResolver>();
		}
		
		/// <summary>
		/// Adds the operation service client with the given base url and http client
		/// which is resolved by dependency injection.
		/// </summary>
		/// 
		/// <typeparam name="THttpMessageHandler">
		/// The type of the http message handler to resolve and use for the
		/// operation service client.
		/// </typeparam>
		/// 
		/// <param name="services">
		/// The services.
		/// </param>
		/// 
		/// <param name="baseUrl">
		/// The base url.
		/// </param>
		///
		/// <param name="disposeHttpMessageHandler">
		/// true if the inner handler should be disposed of by Dispose(),
		/// false if you intend to reuse the inner handler.
		/// </param>
		///
		/// <returns>
		/// A reference to the same <see cref="IServiceCollection"/> with the newly added scoped <see cref="IOperationServiceClient"/>.
		/// </returns>
		public static IServiceCollection AddOperationServiceClient<THttpMessageHandler>( this IServiceCollection services, string baseUrl, bool disposeHttpMessageHandler = true )
			where THttpMessageHandler : HttpMessageHandler
		{
			// THttpMessageHandler is resolved from the container, so it must be registered
			// separately or resolution throws. The container owns that handler too. Passing true
			// lets the client dispose it while the container may still hand it out.
			return services
				.AddSingleton<IRestService, RefitRestService>()
				.AddMemoryCache()
				.AddSingleton<CachingService>()
				.AddSingleton<IOperationServiceClient>( x => CachedInterceptor.Create( OperationServiceClient.Create(
					new OperationServiceOptions
					{
						BaseUrl = baseUrl
					},
					x.GetRequiredService<THttpMessageHandler>(),
					x.GetRequiredService<IRestService>(),
					disposeHttpMessageHandler
				), x.GetRequiredService<CachingService>()))
				.AddSingleton<IFeatureService, FeatureService>()
				.AddSingleton<IConnectedServerProductInstanceUrlResolver, ConnectedServerProductInstanceUrlResolver>();
		}

		/// <summary>
		/// Adds the operation service client with the given base url and http client
		/// which is resolved by dependency injection.
		/// </summary>
		/// 
		/// <typeparam name="THttpMessageHandler">
		/// The type of the http message handler to resolve and use for the
		/// operation service client.
		/// </typeparam>
		/// 
		/// <param name="services">
		/// The services.
		/// </param>
		/// 
		/// <param name="configuration">
		/// The configuration.
		/// </param>
		///
		/// <param name="disposeHttpMessageHandler">
		/// true if the inner handler should be disposed of by Dispose(),
		/// false if you intend to reuse the inner handler.
		/// </param>
		/// 
		/// <param name="configurationSectionName">
		/// The name of the configuration section to use.
		/// </param>
		///
		/// <returns>
		/// A reference to the same <see cref="IServiceCollection"/> with the newly added scoped <see cref="IOperationServiceClient"/>.
		/// </returns>
		public static IServiceCollection AddOperationServiceClient<THttpMessageHandler>( this IServiceCollection services, IConfiguration configuration, bool disposeHttpMessageHandler = true, string configurationSectionName = "OperationService" )
			where THttpMessageHandler : HttpMessageHandler
		{
			// This combines the bound options with a handler resolved from the container. Both are
			// read once, when the shared client is first created.
			return services
				.AddSingleton<IRestService, RefitRestService>()
				.AddMemoryCache()
				.AddSingleton<CachingService>()
				.Configure<OperationServiceOptions>( configuration.GetSection( configurationSectionName ) )
				.AddSingleton<IOperationServiceClient>( x => CachedInterceptor.Create( OperationServiceClient.Create(
					x.GetRequiredService<IOptions<OperationServiceOptions>>().Value,
					x.GetRequiredService<THttpMessageHandler>(),
					x.GetRequiredService<IRestService>(),
                    disposeHttpMessageHandler
				), x.GetRequiredService<CachingService>()))
				.AddSingleton<IFeatureService, FeatureService>()
				.AddSingleton<IConnectedServerProductInstanceUrlResolver, ConnectedServerProductInstanceUrlResolver>();
		}

		/// <summary>
		/// Adds the operation service client with the given base url.
		/// </summary>
		/// 
		/// <param name="services">
		/// The services.
		/// </param>
		/// 
		/// <param name="baseUrl">
		/// The base url.
		/// </param>
		///
		/// <returns>
		/// A reference to the same <see cref="IServiceCollection"/> with the newly added scoped <see cref="IOperationServiceClient"/>.
		/// </returns>
		public static IServiceCollection AddOperationServiceClient( this IServiceCollection services, string baseUrl )
		{
			// JwtHandler is registered as a singleton owned by the container. The client is
			// therefore told not to dispose it (false), so disposing the client leaves the shared
			// handler usable.
			return services
				.AddSingleton<IRestService, RefitRestService>()
				.AddMemoryCache()
				.AddSingleton<CachingService>()
				.AddSingleton<JwtHandler>()
				.AddSingleton<IOperationServiceClient>( x => CachedInterceptor.Create( OperationServiceClient.Create(
					new OperationServiceOptions() { BaseUrl = baseUrl },
					x.GetRequiredService<JwtHandler>(),
					x.GetRequiredService<IRestService>(),
					false
				), x.GetRequiredService<CachingService>()))
				.AddSingleton<IFeatureService, FeatureService>()
				.AddSingleton<IConnectedServerProductInstanceUrlResolver, ConnectedServerProductInstanceUrlResolver>();
		}
		
		/// <summary>
		/// Adds the operation service client with the given base url.
		/// </summary>
		/// 
		/// <param name="services">
		/// The services.
		/// </param>
		/// 
		/// <param name="configuration">
		/// The configuration.
		/// </param>
		/// 
		/// <param name="configurationSectionName">
		/// The name of the configuration section to use.
		/// </param>
		///
		/// <returns>
		/// A reference to the same <see cref="IServiceCollection"/> with the newly added scoped <see cref="IOperationServiceClient"/>.
		/// </returns>
		public static IServiceCollection AddOperationServiceClient( this IServiceCollection services, IConfiguration configuration, string configurationSectionName = "OperationService" )
		{
			// This is the same as the base url JwtHandler variant, but the options come from the
			// bound section. The dispose flag stays false for the same ownership reason.
			return services
				.AddSingleton<IRestService, RefitRestService>()
				.AddMemoryCache()
				.AddSingleton<CachingService>()
				.Configure<OperationServiceOptions>( configuration.GetSection( configurationSectionName ) )
				.AddSingleton<JwtHandler>()
				.AddSingleton<IOperationServiceClient>( x => CachedInterceptor.Create( OperationServiceClient.Create(
					x.GetRequiredService<IOptions<OperationServiceOptions>>().Value,
					x.GetRequiredService<JwtHandler>(),
					x.GetRequiredService<IRestService>(),
					false
				), x.GetRequiredService<CachingService>()))
				.AddSingleton<IFeatureService, FeatureService>()
				.AddSingleton<IConnectedServerProductInstanceUrlResolver, ConnectedServerProductInstanceUrlResolver>();
		}
		
		/// <summary>
		/// Adds the operation service client with the given base url and http client.
		/// </summary>
		/// 
		/// <param name="services">
		/// The services.
		/// </param>
		/// 
		/// <param name="baseUrl">
		/// The base url.
		/// </param>
		/// 
		/// <param name="handler">
		/// The http message handler.
		/// </param>
		///
		/// <param name="disposeHandler">
		/// true if the inner handler should be disposed of by Dispose(),
		/// false if you intend to reuse the inner handler.
		/// </param>
		///
		/// <returns>
		/// A reference to the same <see cref="IServiceCollection"/> with the newly added transient <see cref="IOperationServiceClient"/>.
		/// </returns>
		public static IServiceCollection AddTransientOperationServiceClient( this IServiceCollection services, string baseUrl, HttpMessageHandler handler, bool disposeHandler = true )
		{
			// The client is transient, so every resolution builds a new client and a new caching
			// wrapper around the one handler instance captured here. With disposeHandler true,
			// disposing any one of those clients disposes the handler that the others share.
			// IFeatureService and IConnectedServerProductInstanceUrlResolver are also made
			// transient here, matching the client's lifetime. IRestService and CachingService
			// remain singletons, so cached responses are shared across all the transient clients.
			return services
				.AddSingleton<IRestService, RefitRestService>()
				.AddMemoryCache()
				.AddSingleton<CachingService>()
				.AddTransient<IOperationServiceClient>( x => CachedInterceptor.Create( OperationServiceClient.Create(
					new OperationServiceOptions
					{
						BaseUrl = baseUrl
					},
					handler,
					x.GetRequiredService<IRestService>(),
					disposeHandler
				), x.GetRequiredService<CachingService>()))
				.AddTransient<IFeatureService, FeatureService>()
				.AddTransient<IConnectedServerProductInstanceUrlResolver, ConnectedServerProductInstanceUrlResolver>();
		}
		
		/// <summary>
		/// Adds the operation service client with the given base url and http client.
		/// </summary>
		/// 
		/// <param name="services">
		/// The services.
		/// </param>
		/// 
		/// <param name="configuration">
		/// The configuration.
		/// </param>
		/// 
		/// <param name="handler">
		/// The http message handler.
		/// </param>
		///
		/// <param name="disposeHandler">
		/// true if the inner handler should be disposed of by Dispose(),
		/// false if you intend to reuse the inner handler.
		/// </param>
		/// 
		/// <param name="configurationSectionName">
		/// The name of the configuration section to use.
		/// </param>
		///
		/// <returns>
		/// A reference to the same <see cref="IServiceCollection"/> with the newly added transient <see cref="IOperationServiceClient"/>.
		/// </returns>
		public static IServiceCollection AddTransientOperationServiceClient( this IServiceCollection services, IConfiguration configuration, HttpMessageHandler handler, bool disposeHandler = true, string configurationSectionName = "OperationService" )
		{
			// The options singleton is read on each resolution, but IOptions.Value returns the
			// same bound instance every time, so all transient clients see the same settings.
			return services
				.AddSingleton<IRestService, RefitRestService>()
				.AddMemoryCache()
				.AddSingleton<CachingService>()
				.Configure<OperationServiceOptions>( configuration.GetSection( configurationSectionName ) )
				.AddTransient<IOperationServiceClient>( x => CachedInterceptor.Create( OperationServiceClient.Create(
					x.GetRequiredService<IOptions<OperationServiceOptions>>().Value,
					handler,
					x.GetRequiredService<IRestService>(),
                    disposeHandler
                ), x.GetRequiredService<CachingService>()))
				.AddTransient<IFeatureService, FeatureService>()
				.AddTransient<IConnectedServerProductInstanceUrlResolver, ConnectedServerProductInstanceUrlResolver>();
		}
		
		/// <summary>
		/// Adds the operation service client with the given base url and http client
		/// which is resolved by dependency injection.
		/// </summary>
		/// 
		/// <typeparam name="THttpMessageHandler">
		/// The type of the http message handler to resolve and use for the
		/// operation service client.
		/// </typeparam>
		/// 
		/// <param name="services">
		/// The services.
		/// </param>
		/// 
		/// <param name="baseUrl">
		/// The base url.
		/// </param>
		///
		/// <param name="disposeHttpMessageHandler">
		/// true if the inner handler should be disposed of by Dispose(),
		/// false if you intend to reuse the inner handler.
		/// </param>
		///
		/// <returns>
		/// A reference to the same <see cref="IServiceCollection"/> with the newly added transient <see cref="IOperationServiceClient"/>.
		/// </returns>
		public static IServiceCollection AddTransientOperationServiceClient<THttpMessageHandler>( this IServiceCollection services, string baseUrl, bool disposeHttpMessageHandler = true )
			where THttpMessageHandler : HttpMessageHandler
		{
			// The handler is resolved per client, so its own registered lifetime decides whether
			// clients share it. A singleton handler is shared by every transient client.
			return services
				.AddSingleton<IRestService, RefitRestService>()
				.AddMemoryCache()
				.AddSingleton<CachingService>()
				.AddTransient<IOperationServiceClient>( x => CachedInterceptor.Create( OperationServiceClient.Create(
					new OperationServiceOptions
					{
						BaseUrl = baseUrl
					},
					x.GetRequiredService<THttpMessageHandler>(),
					x.GetRequiredService<IRestService>(),
					disposeHttpMessageHandler
				), x.GetRequiredService<CachingService>()))
				.AddTransient<IFeatureService, FeatureService>()
				.AddTransient<IConnectedServerProductInstanceUrlResolver, ConnectedServerProductInstanceUrlResolver>();
		}

		/// <summary>
		/// Adds the operation service client with the given base url and http client
		/// which is resolved by dependency injection.
		/// </summary>
		/// 
		/// <typeparam name="THttpMessageHandler">
		/// The type of the http message handler to resolve and use for the
		/// operation service client.
		/// </typeparam>
		/// 
		/// <param name="services">
		/// The services.
		/// </param>
		/// 
		/// <param name="configuration">
		/// The configuration.
		/// </param>
		///
		/// <param name="disposeHttpMessageHandler">
		/// true if the inner handler should be disposed of by Dispose(),
		/// false if you intend to reuse the inner handler.
		/// </param>
		/// 
		/// <param name="configurationSectionName">
		/// The name of the configuration section to use.
		/// </param>
		///
		/// <returns>
		/// A reference to the same <see cref="IServiceCollection"/> with the newly added transient <see cref="IOperationServiceClient"/>.
		/// </returns>
		public static IServiceCollection AddTransientOperationServiceClient<THttpMessageHandler>( this IServiceCollection services, IConfiguration configuration, bool disposeHttpMessageHandler = true, string configurationSectionName = "OperationService" )
			where THttpMessageHandler : HttpMessageHandler
		{
			// This combines bound options with a handler resolved from the container, building one
			// new client per resolution.
			return services
				.AddSingleton<IRestService, RefitRestService>()
				.AddMemoryCache()
				.AddSingleton<CachingService>()
				.Configure<OperationServiceOptions>( configuration.GetSection( configurationSectionName ) )
				.AddTransient<IOperationServiceClient>( x => CachedInterceptor.Create( OperationServiceClient.Create(
					x.GetRequiredService<IOptions<OperationServiceOptions>>().Value,
					x.GetRequiredService<THttpMessageHandler>(),
					x.GetRequiredService<IRestService>(),
					disposeHttpMessageHandler
				), x.GetRequiredService<CachingService>()))
				.AddTransient<IFeatureService, FeatureService>()
				.AddTransient<IConnectedServerProductInstanceUrlResolver, ConnectedServerProductInstanceUrlResolver>();
		}

		/// <summary>
		/// Adds the operation service client with the given base url and http client.
		/// </summary>
		/// 
		/// <param name="services">
		/// The services.
		/// </param>
		/// 
		/// <param name="baseUrl">
		/// The base url.
		/// </param>
		///
		/// <returns>
		/// A reference to the same <see cref="IServiceCollection"/> with the newly added transient <see cref="IOperationServiceClient"/>.
		/// </returns>
		public static IServiceCollection AddTransientOperationServiceClient( this IServiceCollection services, string baseUrl )
		{
			// JwtHandler stays a singleton even though the client is transient, so all clients
			// share one handler. That is why false is passed: no single client may dispose it.
			return services
				.AddSingleton<IRestService, RefitRestService>()
				.AddMemoryCache()
				.AddSingleton<CachingService>()
				.AddSingleton<JwtHandler>()
				.AddTransient<IOperationServiceClient>( x => CachedInterceptor.Create( OperationServiceClient.Create(
					new OperationServiceOptions() { BaseUrl = baseUrl },
					x.GetRequiredService<JwtHandler>(),
					x.GetRequiredService<IRestService>(),
					false
				), x.GetRequiredService<CachingService>()))
				.AddTransient<IFeatureService, FeatureService>()
				.AddTransient<IConnectedServerProductInstanceUrlResolver, ConnectedServerProductInstanceUrlResolver>();
		}
		
		/// <summary>
		/// Adds the operation service client with the given base url.
		/// </summary>
		/// 
		/// <param name="services">
		/// The services.
		/// </param>
		/// 
		/// <param name="configuration">
		/// The configuration.
		/// </param>
		/// 
		/// <param name="configurationSectionName">
		/// The name of the configuration section to use.
		/// </param>
		///
		/// <returns>
		/// A reference to the same <see cref="IServiceCollection"/> with the newly added transient <see cref="IOperationServiceClient"/>.
		/// </returns>
		public static IServiceCollection AddTransientOperationServiceClient( this IServiceCollection services, IConfiguration configuration, string configurationSectionName = "OperationService" )
		{
			// This is the same as the transient JwtHandler variant, with options taken from the
			// bound configuration section instead of a literal base url.
			return services
				.AddSingleton<IRestService, RefitRestService>()
				.AddMemoryCache()
				.AddSingleton<CachingService>()
				.Configure<OperationServiceOptions>( configuration.GetSection( configurationSectionName ) )
				.AddSingleton<JwtHandler>()
				.AddTransient<IOperationServiceClient>( x => CachedInterceptor.Create( OperationServiceClient.Create(
					x.GetRequiredService<IOptions<OperationServiceOptions>>().Value,
					x.GetRequiredService<JwtHandler>(),
					x.GetRequiredService<IRestService>(),
					false
				), x.GetRequiredService<CachingService>()))
				.AddTransient<IFeatureService, FeatureService>()
				.AddTransient<IConnectedServerProductInstanceUrlResolver, ConnectedServerProductInstanceUrlResolver>();
		}
		
		/// <summary>
		/// Creates an elevated operation services client for the given options.
		///
		/// Use this method when you don't have any authentication header present already
		/// in the http context, for example when using the operation service client
		/// on CRON / SCHEDULE / SOA services.
		/// 
		/// ATTENTION: This method is SLOW for it uses the interop token mechanism. Reserve
		/// use for cases where you don't have authentication available. Otherwise fall back
		/// to use the authenticated operation service client (you can query the
		/// operation service client using the authenticated operation service client).
		/// </summary>
		/// 
		/// <param name="options">
		/// The options.
		/// </param>
		/// 
		/// <param name="accessGrants">
		/// The access grants.
		/// </param>
		/// <param name="restService"></param>
		/// <param name="cancellationToken">
		/// The cancellation token.
		/// </param>
		///
		/// <returns>
		/// The operation services client.
		/// </returns>
		public static async Task<ResultDto<IOperationServiceClient>> CreateElevatedOperationServiceClient(
			this OperationServiceOptions options, string accessGrants = default, IRestService restService = default, CancellationToken cancellationToken = default )
		{
			// Checks run in a fixed order: base url, client id, client secret, then access grants.
			// Only the first missing value is reported, and nothing goes over the network until
			// all four pass.
			if( string.IsNullOrWhiteSpace( options.BaseUrl ) )
			{
				return ResultDto<IOperationServiceClient>.Failed( "The base url was null or contains only whitespaces." );
			}
			
			if( string.IsNullOrWhiteSpace( options.ClientId ) )
			{
				return ResultDto<IOperationServiceClient>.Failed( "The client identifier was null or contains only whitespaces." );
			}
			
			if( string.IsNullOrWhiteSpace( options.ClientSecret ) )
			{
				return ResultDto<IOperationServiceClient>.Failed( "The client secret was null or contains only whitespaces." );
			}

			// Only a null argument falls back to the options default. An empty or whitespace
			// string passed by the caller is kept and then rejected by the next check, so it never
			// picks up DefaultAccessGrants.
			accessGrants ??= options.DefaultAccessGrants;

			if( string.IsNullOrWhiteSpace( accessGrants ) )
			{
				return ResultDto<IOperationServiceClient>.Failed( "The access grants were null or contains only whitespaces." );
			}

			// With no rest service given, a new RefitRestService is made here. It is used for both
			// the token request and the returned client.
			restService ??= new RefitRestService();

			// The interop token request is the slow step the summary warns about. Every call to
			// this method asks for a fresh token; nothing here reuses one. The base url serves as
			// the target of the request and is also sent as an argument to it.
			var result = await restService.For<IOperationServiceApi>( options.BaseUrl ).CreateInteropTokenAsync( options.BaseUrl, accessGrants, options.ClientId, options.ClientSecret, cancellationToken );
			
			// A success status with no content is still treated as a failure, because the token
			// handler needs the content. On failure, the message is null whenever the response
			// carries no error object, and the status code is passed through unchanged.
			if( !result.IsSuccessStatusCode || result.Content == null )
			{
				return ResultDto<IOperationServiceClient>.Failed( result.Error?.ToString(), result.StatusCode );
			}

			// The handler is built here and used only by this client, so disposeHandler is true
			// and the client owns it. Unlike the registered clients, this one is not wrapped in
			// CachedInterceptor, so its responses are never cached.
			return new ResultDto<IOperationServiceClient>
			{
				Success = true,
				StatusCode = result.StatusCode,
				Content = OperationServiceClient.Create( options, new InteropTokenHandler( result.Content ), restService, true )
			};
		}
		
	}
	
}
