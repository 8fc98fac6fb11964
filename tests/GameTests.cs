/*
 * Runs the game with ended standard input and checks the last recorded draw: it is textured, it
 * draws 12 triangles from 36 indices over 24 vertices, and each vertex lies between the near and
 * far planes.
 */
using System;
using System.IO;
using System.Numerics;
using Lab5;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Tests
{
	public class GameTests
	{
		[Fact]
		public void DrawsTheTexturedCubeInsideTheViewVolumeUntilBackIsPressed()
		{
			// Standard input that has ended presses Back, so Run returns after its first frames.
			Console.SetIn(new StringReader(""));
			using var game = new Game1();
			game.Run();

			GraphicsDevice device = game.GraphicsDevice;
			Assert.NotNull(device.DrawnTexture);
			Assert.Equal(12, device.DrawnPrimitiveCount);
			Assert.Equal(36, device.DrawnIndices.Length);
			var vertices = (VertexPositionTexture[])device.DrawnVertices;
			Assert.Equal(24, vertices.Length);
			Matrix4x4 transform = (Matrix4x4)device.DrawnWorld * device.DrawnView * device.DrawnProjection;
			foreach (VertexPositionTexture vertex in vertices)
			{
				Vector4 clip = Vector4.Transform((Vector3)vertex.Position, transform);
				// A System.Numerics perspective projection puts the near plane at depth 0 and the
				// far plane at 1 after dividing by W.
				Assert.InRange(clip.Z / clip.W, 0f, 1f);
			}
		}
	}
}
