using System.Collections.Generic;
using System;
using System.Linq;

public static class BasicTrackingServiceExtensions
{
    public static bool ContainsKey(this List<Track> list, string key)
        => list.GetByKey(key) != null;

    /// <summary>
    /// Lookup is a linear scan returning the first track with this name, or null when none matches.
    /// </summary>
    public static Track GetByKey(this List<Track> list, string key)
        => list.FirstOrDefault(t => { return t.Name == key; });

   
}

class BasicTrackingService : ITrackingService
{
    private List<Track> m_Tracks;

    /// <summary>
    /// Only the first call takes effect; later calls return false and keep the existing tracks.
    /// Duplicate names in the input are dropped by DefineTrack.
    /// </summary>
    public bool InitTracks(List<Track> tracks)
    {
        if (m_Tracks == null)
        {
            m_Tracks = new List<Track>();
            foreach (Track track in tracks)
            {
                DefineTrack(track.Name, track.TrackingType);
            }
            return true;
        }
        else
        {
            return false; 
        }
    }

    /// <summary>
    /// Must follow InitTracks, since m_Tracks is null before it. Unknown tracks are ignored and
    /// return false.
    /// </summary>
    public bool TrackValue(string track, float value)
    {
        if (m_Tracks.ContainsKey(track))
        {
            switch (m_Tracks.GetByKey(track).TrackingType)
            {
                case TrackingType.Additive:
                    m_Tracks.GetByKey(track).Value += value;
                    break;
                case TrackingType.Maximum:
                    // Maximum keeps the largest value seen, e.g. values 3 then 5 then 4 leave 5.
                    m_Tracks.GetByKey(track).Value = Math.Max(m_Tracks.GetByKey(track).Value, value);
                    break;
                case TrackingType.Minimum:
                    // Minimum starts at float.MaxValue, so the first value tracked always becomes
                    // the minimum.
                    m_Tracks.GetByKey(track).Value = Math.Min(m_Tracks.GetByKey(track).Value, value);
                    break;
            }
            return true;
        }
        return false;
    }


    /// <summary>
    /// Defines the track. Each track have a TRackingType and value with which it starts
    /// </summary>
    /// <param name="track">Track.</param>
    /// <param name="trackingType">Tracking type.</param>
    public bool DefineTrack(string track, TrackingType trackingType)
    {
        if (m_Tracks.ContainsKey(track))
        {
            return false;
        }

        float defValue = GetDefaultValue(trackingType);
        m_Tracks.Add(new Track() { TrackingType = trackingType, Value = defValue, Name = track });
        return true;
    }

    /// <summary>
    /// Minimum tracks start at float.MaxValue; every other type starts at 0.
    /// </summary>
    private static float GetDefaultValue(TrackingType trackingType)
    {
        float defValue = 0;

        if (trackingType == TrackingType.Minimum)
        {
            defValue = float.MaxValue;
        }

        return defValue;
    }

    /// <summary>
    /// Tracks the value.
    /// </summary>
    /// <param name="track">Track.</param>
    /// <param name="value">Value.</param>
    /// <param name="trackingType">If we Track on a non exisitng value the type determines if we add or Divice. 
    /// If we want to track Milage we add. if we Track int he Minum speed we divice</param>
    public bool TrackAndDefineValueIfNeeded(string track, float value, TrackingType trackingType)
    {
        if (!m_Tracks.ContainsKey(track))
        { 
            // A newly defined track starts at its default, so the value is then applied as a first
            // sample.
            DefineTrack(track, trackingType);
        }

        return TrackValue(track, value);
    }

    /// <summary>
    /// An unknown track name yields null from GetByKey, so reading its Value throws.
    /// </summary>
    public float GetValue(string track)
    {
        return m_Tracks.GetByKey(track).Value;
    }

    public Dictionary<string, float> GetTrackDicitonary()
    {
        // Returns a snapshot copy; later tracking does not change it.
        return m_Tracks.ToDictionary((t) => { return t.Name; }, (t) => { return t.Value; });
    }

    /// <summary>
    /// Sets the track Value back to defaul
    /// </summary>
    /// <param name="track">Track.</param>
    public bool ResetTrack(string track)
    {
        if (m_Tracks.ContainsKey(track))
        {
            float defValue = GetDefaultValue(m_Tracks.GetByKey(track).TrackingType);
            m_Tracks.GetByKey(track).Value = defValue;
            return true;
        }
        return false;
    }
}
