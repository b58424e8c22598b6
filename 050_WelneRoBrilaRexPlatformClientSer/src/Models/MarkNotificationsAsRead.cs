/*
 * Request model that lists notification ids and an event type for JSON serialization; Validate
 * requires both fields to be set.
 */
using Microsoft.Rest;
using Newtonsoft.Json;
using System.Collections.Generic;
using WelneRo.Framework.ApiClient.Platform.Api.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    	public class MarkNotificationsAsRead : IMarkNotificationsAsRead
    	{
    		///<summary>Platform model constructor.</summary>
    		public MarkNotificationsAsRead()
    		{
    		}
    		///<summary>Platform model constructor with all properties.</summary>
    		public MarkNotificationsAsRead(IList<string> userNotificationIds, string eventType)
    		{
    			UserNotificationIds = userNotificationIds;
    			EventType = eventType;
    		}
    		[JsonProperty(PropertyName = "userNotificationIds")]
    		public IList<string> UserNotificationIds
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "eventType")]
    		public string EventType
    		{
    			get; set;
    		}
    		/// <summary>
    		/// The constructors do not call this, so a caller must invoke it explicitly. The checks
    		/// run in order, so when both fields are null the exception names UserNotificationIds.
    		/// Only null is rejected: an empty list or an empty string passes.
    		/// </summary>
    		public virtual void Validate()
    		{
    			if (UserNotificationIds == null)
    			{
    				throw new ValidationException(ValidationRules.CannotBeNull, "UserNotificationIds");
    			}
    			if (EventType == null)
    			{
    				throw new ValidationException(ValidationRules.CannotBeNull, "EventType");
    			}
    		}
    	}
}
