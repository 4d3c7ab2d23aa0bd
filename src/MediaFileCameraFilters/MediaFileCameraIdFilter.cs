/*
 * Matches media files whose camera id, converted to int, appears in a collection of allowed ids.
 * MediaFileCameraIdFilterAdapter reads the same collection through GetCameraIds to write its IN
 * clause.
 */
using System;
using System.Collections.Generic;

namespace MediaFileCameraFilters
{
    using MetadataStore;
    using MediaAnalyzerCore;

    internal sealed class MediaFileCameraIdFilter : IFilter<MediaFile>
    {
        private ICollection<int> _cameraIds;
        public MediaFileCameraIdFilter(ICollection<int> cameraIds)
        {
            SetCameraIds(cameraIds);
        }

        /// <summary>
        /// Gets the allowed camera ids.
        /// </summary>
        public ICollection<int> GetCameraIds()
        {
            return _cameraIds;
        }

        /// <summary>
        /// Sets the allowed camera ids.
        /// </summary>
        public void SetCameraIds(ICollection<int> cameraIds)
        {
            // This setter is public, so replacing the collection after construction changes both
            // Check and the adapter's next query. The reference is kept, not copied.
            _cameraIds = cameraIds;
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

            return GetCameraIds().Contains((int)o.CameraId);
        }
    }
}
