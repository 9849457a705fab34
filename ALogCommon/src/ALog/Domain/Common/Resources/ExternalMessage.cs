/*
 * Stores one text per culture name and chooses one for display. CreateNewExternalMessage fills the
 * list with the same text for each given culture, while ToAppText wraps the text that ToString
 * picks: the entry for the provider's culture, or else for the current UI culture, then the
 * "en-US" entry, then the first entry, then an empty string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace ALog.Domain.Common.Resources
	{
	[ Serializable ]
	[ DataContract ]
	public class ExternalMessage
		{
		#region Properties

		[ DataMember ]
		public List<ExternalResource> ResourceList
			{
			get;
			set;
			}
		#endregion

		public IAppText ToAppText(
			IFormatProvider formatProvider = null)
			{
			return new AppText(
				ToString(formatProvider: formatProvider));
			}

		public static ExternalMessage CreateNewExternalMessage(
			string resource,
			List<CultureInfo> cultureList = null)
			{
			// A non-null but empty list yields an empty ResourceList, so ToString later returns an
			// empty string.
			List<CultureInfo> tmpCultureList = cultureList ?? new List<CultureInfo>()
				{
				CultureInfo.CurrentCulture,
				};

			return new ExternalMessage()
				{
				ResourceList = tmpCultureList.Select(
					a => new ExternalResource() {CultureName = a.Name, Resource = resource ?? string.Empty}).ToList(),
				};
			}

		private string ToString(
			IFormatProvider formatProvider)
			{
			string str = ResourceList?.FirstOrDefault(
				a => a.CultureName.EqualsCI("en-US"))?.Resource ?? ResourceList?.FirstOrDefault()?.Resource ?? string.Empty;

			// A provider that is not a CultureInfo is ignored, so the current UI culture is tried
			// instead.
			CultureInfo cultureInfo = formatProvider as CultureInfo;

			if (cultureInfo != null)
				{
				return ResourceList?.FirstOrDefault(a => a.CultureName.EqualsCI(cultureInfo.Name))?.Resource ?? str;
				}

			return ResourceList?.FirstOrDefault(
					a => a.CultureName.EqualsCI(CultureInfo.CurrentUICulture.Name))?.Resource ??
			       str;
			}
		}
	}
