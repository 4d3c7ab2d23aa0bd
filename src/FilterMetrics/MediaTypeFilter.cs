using System;

namespace FilterMetrics
{
    using MetadataStore;
    using MediaAnalyzerCore;

    /// <summary>
    /// Matches media files of exactly one media type.
    /// </summary>
    internal sealed class MediaTypeFilter : IFilter<MediaFile>
    {
        /// <summary>
        /// Set only once, in the constructor, because the setter is private.
        /// </summary>
        private MediaType _mediaType;
        public MediaTypeFilter(MediaType allowedMediaType)
        {
            SetMediaType(allowedMediaType);
        }
        
        /// <summary>
        /// Gets the allowed media type.
        /// </summary>
        public MediaType GetMediaType()
        {
            return _mediaType;
        }

        /// <summary>
        /// Sets the allowed media type.
        /// </summary>
        private void SetMediaType(MediaType allowedMediaType)
        {
            _mediaType = allowedMediaType;
        }
        /// <summary>
        /// Check MediaFile
        /// </summary>
        public bool Check(MediaFile o)
        {
            if (o == null)
            {
                throw new ArgumentNullException("o"); //$NON-NLS-1$
            }

            // Uses Equals rather than ==, so the comparison follows the Equals of MediaType.
            return o.MediaFileType.Equals(GetMediaType());
        }
    }
}
