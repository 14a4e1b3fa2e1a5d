using System;

using UnityEngine;

//--- uScriptEvent
/// <summary>
/// Fires an event signal when a post-effect is rendered.
/// </summary> 
//---
[NodePath("Events/Renderer Events")]

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodeToolTip("Fires an event signal when a post-effect is rendered.")]
[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Post_Effect_Events")]
[FriendlyName("Post Effect Events", "Fires an event signal when a post-effect is rendered.")]
public class uScript_PostEffect : uScriptEvent
{
	/// <summary>
	/// RenderImage event.
	/// </summary> 
	[FriendlyName("On Render Image")]
	public event uScriptEventHandler RenderImage;

    /// <summary>
    /// Unity calls this after the camera on this GameObject has rendered. Without a camera on the
    /// same object it is never called.
    /// </summary>
    private void OnRenderImage( RenderTexture source, RenderTexture dest )
    {
	    // With no subscribers nothing is raised. The null check keeps Unity's callback from
	    // throwing on an empty event.
	    if ( RenderImage != null )
		    RenderImage( this, new PostEffectEventArgs( source, dest ) );
    }

    /// <summary>
	/// PostEffect event arguments.
	/// </summary> 
	public class PostEffectEventArgs : System.EventArgs 
	{
		/// <summary>
		/// Post-Effect event constructor.
		/// </summary> 
        public PostEffectEventArgs( RenderTexture source, RenderTexture dest )
		{
            // Only references are stored, so handlers see the same texture objects Unity passed
            // in.
            m_SourceTexture = source;
            m_DestinationTexture = dest;
		}	
	
		/// <summary>
		/// Source Texture access.
		/// </summary> 
		[FriendlyName("Source Texture", "The source texture used in the post-effect.")]
		public RenderTexture SourceTexture { get { return m_SourceTexture; } }
        private RenderTexture m_SourceTexture;

		/// <summary>
		/// Destination Texture access.
		/// </summary> 
		[FriendlyName("Destination Texture", "The destination texture used in the post-effect.")]
        public RenderTexture DestinationTexture { get { return m_DestinationTexture; } }
        private RenderTexture m_DestinationTexture;

	}

    /// <summary>
	/// PostEffect event handler.
	/// </summary> 
	public delegate void uScriptEventHandler(object sender, PostEffectEventArgs args);
}
