/*
 * Contract for named float tracks: defining, feeding and resetting them, and reading one value or
 * all of them by name.
 */
using System.Collections.Generic;

public interface ITrackingService
{
    bool InitTracks(List<Track> tracks);
    bool TrackValue(string track, float value);
    bool DefineTrack(string track, TrackingType trackingType);
    bool TrackAndDefineValueIfNeeded(string track, float value, TrackingType trackingType);
    float GetValue(string track);
    Dictionary<string, float> GetTrackDicitonary();
    bool ResetTrack(string track);
}
