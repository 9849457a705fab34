/*
 * Pairs a culture name with its text; ExternalMessage matches CultureName against culture names to
 * choose which Resource to show.
 */
using System;
using System.Runtime.Serialization;

namespace ALog.Domain.Common.Resources
	{
	[ Serializable ]
	[ DataContract ]
	public class ExternalResource
		{
		#region Properties

		[ DataMember ]
		public string CultureName
			{
			get;
			set;
			}

		[ DataMember ]
		public string Resource
			{
			get;
			set;
			}
		#endregion
		}
	}
