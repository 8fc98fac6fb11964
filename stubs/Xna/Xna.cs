// Plain stand-in for the XNA Framework 3.1, with only the members that src/lab5/Game1.cs calls.
// It opens no window and renders nothing: the game loop runs, the graphics device checks and keeps
// what it was last asked to draw, and the gamepad's Back button is pressed by a line on standard
// input (Enter) or by the end of that input. Vector and matrix math hands on to System.Numerics.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework
{
	public class Game : IDisposable
	{
		bool exiting;

		public Game()
		{
			Content = new ContentManager();
		}

		public GraphicsDevice GraphicsDevice { get; private set; }
		public ContentManager Content { get; }

		/// <summary>Runs about 60 frames a second, each Update then Draw, until the frame in which Exit is called.</summary>
		public void Run()
		{
			GraphicsDevice = new GraphicsDevice();
			Initialize();
			var clock = Stopwatch.StartNew();
			while (!exiting)
			{
				var gameTime = new GameTime(clock.Elapsed);
				Update(gameTime);
				Draw(gameTime);
				Thread.Sleep(1000 / 60);
			}
			UnloadContent();
		}

		public void Exit() => exiting = true;

		protected virtual void Initialize() => LoadContent();
		protected virtual void LoadContent() { }
		protected virtual void UnloadContent() { }
		protected virtual void Update(GameTime gameTime) { }
		protected virtual void Draw(GameTime gameTime) { }

		public void Dispose() { }
	}

	public class GraphicsDeviceManager
	{
		/// <summary>
		/// Ignores the game it is given, and Run creates the GraphicsDevice here, whereas in XNA
		/// this manager creates the device and the game takes it from the manager.
		/// </summary>
		public GraphicsDeviceManager(Game game) { }
	}

	public class GameTime
	{
		public GameTime(TimeSpan totalGameTime) => TotalGameTime = totalGameTime;
		public TimeSpan TotalGameTime { get; }
	}

	public struct Vector2
	{
		readonly System.Numerics.Vector2 value;
		public Vector2(float x, float y) => value = new System.Numerics.Vector2(x, y);
		public static implicit operator System.Numerics.Vector2(Vector2 v) => v.value;
	}

	public struct Vector3
	{
		readonly System.Numerics.Vector3 value;
		public Vector3(float x, float y, float z) => value = new System.Numerics.Vector3(x, y, z);
		public static Vector3 Zero => new Vector3(0, 0, 0);
		public static Vector3 Up => new Vector3(0, 1, 0);
		public static implicit operator System.Numerics.Vector3(Vector3 v) => v.value;
	}

	public struct Matrix
	{
		readonly System.Numerics.Matrix4x4 value;
		Matrix(System.Numerics.Matrix4x4 value) => this.value = value;
		public static implicit operator System.Numerics.Matrix4x4(Matrix m) => m.value;

		public static Matrix CreateRotationY(float radians) =>
			new Matrix(System.Numerics.Matrix4x4.CreateRotationY(radians));
		public static Matrix CreateLookAt(Vector3 cameraPosition, Vector3 cameraTarget, Vector3 cameraUpVector) =>
			new Matrix(System.Numerics.Matrix4x4.CreateLookAt(cameraPosition, cameraTarget, cameraUpVector));
		public static Matrix CreatePerspectiveFieldOfView(float fieldOfView, float aspectRatio, float nearPlaneDistance, float farPlaneDistance) =>
			new Matrix(System.Numerics.Matrix4x4.CreatePerspectiveFieldOfView(fieldOfView, aspectRatio, nearPlaneDistance, farPlaneDistance));
	}

	public static class MathHelper
	{
		public static float ToRadians(float degrees) => degrees * MathF.PI / 180;
	}

	public struct Color
	{
		public byte R, G, B, A;
		public static Color CornflowerBlue => new Color { R = 100, G = 149, B = 237, A = 255 };
	}

	public enum PlayerIndex { One }
}

namespace Microsoft.Xna.Framework.Graphics
{
	public class GraphicsDevice
	{
		EffectPass currentPass;

		public VertexDeclaration VertexDeclaration { get; set; }
		/// <summary>
		/// Fixed at 800 by 600 here, whereas XNA's viewport follows the back buffer and can be set.
		/// </summary>
		public Viewport Viewport { get; } = new Viewport { Width = 800, Height = 600 };

		// What the last draw call was given, and the effect state of the pass it was drawn in.
		public Array DrawnVertices { get; private set; }
		public int[] DrawnIndices { get; private set; }
		public int DrawnPrimitiveCount { get; private set; }
		public Matrix DrawnWorld { get; private set; }
		public Matrix DrawnView { get; private set; }
		public Matrix DrawnProjection { get; private set; }
		/// <summary>The texture drawn with; null when the effect had texturing off.</summary>
		public Texture2D DrawnTexture { get; private set; }

		/// <summary>
		/// Does nothing here; XNA fills the render target with the color.
		/// </summary>
		public void Clear(Color color) { }

		internal void BeginPass(EffectPass pass) => currentPass = pass;
		internal void EndPass() => currentPass = null;

		public void DrawUserIndexedPrimitives<T>(PrimitiveType primitiveType, T[] vertexData, int vertexOffset, int numVertices, int[] indexData, int indexOffset, int primitiveCount)
		{
			if (VertexDeclaration == null)
				throw new InvalidOperationException("A vertex declaration must be set before drawing.");
			for (int i = indexOffset; i < indexOffset + primitiveCount * 3; i++)
				if (indexData[i] < 0 || indexData[i] >= numVertices || vertexOffset + indexData[i] >= vertexData.Length)
					throw new ArgumentOutOfRangeException(nameof(indexData), $"Index {indexData[i]} is outside the vertices given.");
			DrawnVertices = vertexData;
			DrawnIndices = indexData;
			DrawnPrimitiveCount = primitiveCount;
			BasicEffect effect = currentPass?.Effect;
			DrawnWorld = effect?.World ?? default;
			DrawnView = effect?.View ?? default;
			DrawnProjection = effect?.Projection ?? default;
			DrawnTexture = effect != null && effect.TextureEnabled ? effect.Texture : null;
		}
	}

	public struct Viewport
	{
		public int Width, Height;
		public float AspectRatio => (float)Width / Height;
	}

	public class SpriteBatch
	{
		public SpriteBatch(GraphicsDevice graphicsDevice) { }
	}

	public struct VertexElement
	{
		public VertexElement(string usage) => Usage = usage;
		public string Usage { get; }
	}

	public class VertexDeclaration
	{
		public VertexDeclaration(GraphicsDevice graphicsDevice, VertexElement[] elements) => Elements = elements;
		public VertexElement[] Elements { get; }
	}

	public struct VertexPositionTexture
	{
		public Vector3 Position;
		public Vector2 TextureCoordinate;

		public VertexPositionTexture(Vector3 position, Vector2 textureCoordinate)
		{
			Position = position;
			TextureCoordinate = textureCoordinate;
		}

		public static readonly VertexElement[] VertexElements =
			{ new VertexElement("Position"), new VertexElement("TextureCoordinate") };
	}

	public enum PrimitiveType { TriangleList }

	public class EffectPool { }

	public class BasicEffect
	{
		public BasicEffect(GraphicsDevice device, EffectPool effectPool)
		{
			CurrentTechnique = new EffectTechnique { Passes = new[] { new EffectPass(device, this) } };
		}

		public Matrix World { get; set; }
		public Matrix View { get; set; }
		public Matrix Projection { get; set; }
		public Texture2D Texture { get; set; }
		public bool TextureEnabled { get; set; }
		public Vector3 DiffuseColor { get; set; }
		public EffectTechnique CurrentTechnique { get; }

		/// <summary>
		/// Begin and End do nothing here; in XNA 3.1 they set up and restore the device state for
		/// the effect.
		/// </summary>
		public void Begin() { }
		public void End() { }
	}

	public class EffectTechnique
	{
		public EffectPass[] Passes { get; internal set; }
	}

	public class EffectPass
	{
		readonly GraphicsDevice device;
		internal EffectPass(GraphicsDevice device, BasicEffect effect)
		{
			this.device = device;
			Effect = effect;
		}
		internal BasicEffect Effect { get; }

		public void Begin() => device.BeginPass(this);
		public void End() => device.EndPass();
	}

	public class Texture2D
	{
		internal Texture2D(string fileName) => Data = File.ReadAllBytes(fileName);
		/// <summary>The image file's bytes, undecoded.</summary>
		public byte[] Data { get; }
	}
}

namespace Microsoft.Xna.Framework.Input
{
	public static class GamePad
	{
		static Task<string> line;

		/// <summary>Back reads Pressed once a line has been entered on standard input or the input has ended.</summary>
		public static GamePadState GetState(PlayerIndex playerIndex)
		{
			line ??= Task.Run(() => Console.In.ReadLine());
			return new GamePadState { Buttons = new GamePadButtons { Back = line.IsCompleted ? ButtonState.Pressed : ButtonState.Released } };
		}
	}

	public struct GamePadState
	{
		public GamePadButtons Buttons;
	}

	public struct GamePadButtons
	{
		public ButtonState Back;
	}

	public enum ButtonState { Released, Pressed }
}

namespace Microsoft.Xna.Framework.Content
{
	/// <summary>
	/// Load here reads RootDirectory/assetName.png as raw bytes and casts the result to T, so only
	/// Texture2D loads; XNA's ContentManager reads compiled .xnb assets of any supported type and
	/// caches them.
	/// </summary>
	public class ContentManager
	{
		public string RootDirectory { get; set; }

		/// <summary>Loads a Texture2D from RootDirectory/assetName.png beside the program.</summary>
		public T Load<T>(string assetName) =>
			(T)(object)new Texture2D(Path.Combine(AppContext.BaseDirectory, RootDirectory, assetName + ".png"));
	}
}
