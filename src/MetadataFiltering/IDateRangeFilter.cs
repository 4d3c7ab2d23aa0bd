/*
 * Adds settable allowed start and end dates to an IFilter contract.
 */
using System;

namespace MetadataFiltering
{
	using MetadataStore;

	internal interface IDateRangeFilter<in T> : IFilter<T> where T : class
	{
		DateTime AllowedStartDate { get; set; }

		DateTime AllowedEndDate { get; set; }
	}
}
