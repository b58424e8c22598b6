/*
 * Opens a fixed web page through the platform interactions service when account deletion is
 * requested. The task completes once the platform's open call does.
 */
using System;
using System.Threading.Tasks;
using WelneRo.ZalnoRel.Infrastructure.PlatformInteractions;

namespace WelneRo.ZalnoRel.Application.Services.LinkOut
{
	public class LinkOutService : ILinkOutService
	{
		private readonly IPlatformInteractions _platformInteractions;

		public LinkOutService(IPlatformInteractions platformInteractions)
		{
			_platformInteractions = platformInteractions;
		}

		public async Task ShowDeleteAccountAsync()
		{
			var link = new Uri("https://survey.example/?contact-us&br=4");
			await _platformInteractions.OpenUrlAsync(link);
        }
    }
}
