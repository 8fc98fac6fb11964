using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Lab5
{
	/// <summary>
	/// This is the main type for your game
	/// </summary>
	public class Game1 : Microsoft.Xna.Framework.Game
	{
		GraphicsDeviceManager graphics;
		SpriteBatch spriteBatch;
		
		VertexDeclaration vd;
		
		VertexPositionTexture[] verts;
		
		int[] indices;
		
		BasicEffect effect;
		
		Texture2D texture;
		
		public Game1()
		{
			graphics = new GraphicsDeviceManager(this);
			Content.RootDirectory = "Content";
		}

		/// <summary>
		/// Allows the game to perform any 
		/// initialization it needs to before 
		/// starting to run. 
		/// This is where it can query for 
		/// any required services and load
		/// any non-graphic related
		/// content.
		/// Calling base.Initialize will 
		/// enumerate through any components
		/// and initialize them as well.
		/// </summary>
		protected override void Initialize()
		{			
			effect = new BasicEffect(GraphicsDevice, null);
			
			vd = new VertexDeclaration( GraphicsDevice, VertexPositionTexture.VertexElements );
			
			// Each of the six faces gets its own four corners (6 × 4 = 24), because a corner
			// shared by three faces needs different texture coordinates on each face.
			verts = new VertexPositionTexture[24];
			
			verts[0] = new VertexPositionTexture( new Vector3(-.5f, .5f, .5f), new Vector2(0, 0));
			verts[1] = new VertexPositionTexture( new Vector3( .5f, .5f, .5f), new Vector2(1, 0));
			verts[2] = new VertexPositionTexture( new Vector3( .5f,-.5f, .5f), new Vector2(1, 1));
			verts[3] = new VertexPositionTexture( new Vector3(-.5f,-.5f, .5f), new Vector2(0, 1));
			verts[4] = new VertexPositionTexture( new Vector3( .5f, .5f,-.5f), new Vector2(0, 0));
			verts[5] = new VertexPositionTexture( new Vector3(-.5f, .5f,-.5f), new Vector2(1, 0));
			verts[6] = new VertexPositionTexture( new Vector3(-.5f,-.5f,-.5f), new Vector2(1, 1));
			verts[7] = new VertexPositionTexture( new Vector3( .5f,-.5f,-.5f), new Vector2(0, 1));
			verts[8] = new VertexPositionTexture( new Vector3(-.5f, .5f,-.5f), new Vector2(0, 0));
			verts[9] = new VertexPositionTexture( new Vector3(-.5f, .5f, .5f), new Vector2(1, 0));
			verts[10] = new VertexPositionTexture( new Vector3(-.5f,-.5f, .5f), new Vector2(1, 1));
			verts[11] = new VertexPositionTexture( new Vector3(-.5f,-.5f,-.5f), new Vector2(0, 1));
			verts[12] = new VertexPositionTexture( new Vector3( .5f, .5f, .5f), new Vector2(0, 0));
			verts[13] = new VertexPositionTexture( new Vector3( .5f, .5f,-.5f), new Vector2(1, 0));
			verts[14] = new VertexPositionTexture( new Vector3( .5f,-.5f,-.5f), new Vector2(1, 1));
			verts[15] = new VertexPositionTexture( new Vector3( .5f,-.5f, .5f), new Vector2(0, 1));
			verts[16] = new VertexPositionTexture( new Vector3(-.5f, .5f,-.5f), new Vector2(1, 0));
			verts[17] = new VertexPositionTexture( new Vector3( .5f, .5f,-.5f), new Vector2(0, 0));
			verts[18] = new VertexPositionTexture( new Vector3( .5f, .5f, .5f), new Vector2(0, 1));
			verts[19] = new VertexPositionTexture( new Vector3(-.5f, .5f, .5f), new Vector2(1, 1));
			verts[20] = new VertexPositionTexture( new Vector3(-.5f,-.5f, .5f), new Vector2(1, 0));
			verts[21] = new VertexPositionTexture( new Vector3( .5f,-.5f, .5f), new Vector2(0, 0));
			verts[22] = new VertexPositionTexture( new Vector3( .5f,-.5f,-.5f), new Vector2(0, 1));
			verts[23] = new VertexPositionTexture( new Vector3(-.5f,-.5f,-.5f), new Vector2(1, 1));
			
			// Two triangles per face, (0,1,2) and (2,3,0), give 36 indices and 12 triangles. Each
			// triangle is wound clockwise as seen from outside, since the default culling drops
			// counterclockwise faces, so reversing an order hides that face.
			indices = new int[] {
				0, 1, 2, 2, 3, 0,
				4, 5, 6, 6, 7, 4,
				8, 9, 10, 10, 11, 8,
				12, 13, 14, 14, 15, 12,
				16, 17, 18, 18, 19, 16,
				20, 21, 22, 22, 23, 20
			};

			// This calls LoadContent, so the texture is loaded before the first Draw.
			base.Initialize();
		}

		/// <summary>
		/// LoadContent will be called once per game and is the place to load
		/// all of your content.
		/// </summary>
		protected override void LoadContent()
		{
			// Create a new SpriteBatch, which can be used to draw textures.
			spriteBatch = new SpriteBatch(GraphicsDevice);
			
			texture = Content.Load<Texture2D>("tex");
		}

		/// <summary>
		/// UnloadContent will be called once per game and is the place to unload
		/// all content.
		/// </summary>
		protected override void UnloadContent()
		{
		}

		/// <summary>
		/// Allows the game to run logic such as updating the world,
		/// checking for collisions, gathering input, and playing audio.
		/// </summary>
		/// <param name="gameTime">Provides a snapshot of timing values.</param>
		protected override void Update(GameTime gameTime)
		{
			// Allows the game to exit
			if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
				this.Exit();

			base.Update(gameTime);
		}

		/// <summary>
		/// This is called when the game should draw itself.
		/// </summary>
		/// <param name="gameTime">Provides a snapshot of timing values.</param>
		protected override void Draw(GameTime gameTime)
		{
			GraphicsDevice.Clear(Color.CornflowerBlue);
			
			
			// The angle in radians comes from total elapsed time rather than a running sum, so one
			// full turn takes about 6.28 seconds at any frame rate.
			Matrix world = Matrix.CreateRotationY( (float)gameTime.TotalGameTime.TotalSeconds );
			
			Matrix view = Matrix.CreateLookAt( new Vector3(.5f, 1, 3), Vector3.Zero, Vector3.Up );
			
			// The near plane of 1 and far plane of 10 must enclose the cube. The camera is about
			// 3.2 from the origin and the cube's corners lie within about 0.87 of it, so the cube
			// spans roughly 2.3 to 4.1.
			Matrix proj = Matrix.CreatePerspectiveFieldOfView( MathHelper.ToRadians(45), GraphicsDevice.Viewport.AspectRatio, 1, 10 );
			
			// The device must have the declaration matching VertexPositionTexture before user
			// primitives are drawn.
			GraphicsDevice.VertexDeclaration = vd;
			
			effect.World = world;
			effect.View = view;
			effect.Projection = proj;
			
			effect.Texture = texture;
			effect.TextureEnabled = true;
			// A white diffuse color leaves the texture's colors unchanged.
			effect.DiffuseColor = new Vector3(1,1,1);
			
			effect.Begin();
			
			foreach( EffectPass pass in effect.CurrentTechnique.Passes )
			{
				pass.Begin();
				// The primitive count is triangles, not indices: 36 / 3 = 12.
				GraphicsDevice.DrawUserIndexedPrimitives( PrimitiveType.TriangleList, verts, 0, verts.Length, indices, 0, indices.Length/3 );
				pass.End();
			}
			
			effect.End();
			
			base.Draw(gameTime);
		}
	}
}
