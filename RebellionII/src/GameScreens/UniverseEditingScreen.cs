/*
 * Draws an editable map of the form's test universe: each system is a planet sprite with its name,
 * and each neighbour link is a line between two systems. Initialize hooks mouse clicks on the
 * form's panel and sets up an orthographic projection in pixel coordinates, so system positions,
 * mouse positions and sprite rectangles share one space. A left click selects systems near the
 * cursor and a middle click moves the selected one. Update rebuilds the vertex and index lists
 * from current positions every frame, and Draw renders those lines followed by the sprites.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using RebEngine;
using RebEngine.GameComponents;
using RebEngine.Managers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RebellionII.GameScreens
{
    public class UniverseEditingScreen : GameScreen
    {
        VertexDeclaration vertexDeclaration;
        VertexBuffer vertexBuffer;

        Matrix worldMatrix;
        Matrix viewMatrix;
        Matrix projectionMatrix;
        BasicEffect basicEffect;

        /// <summary>
        /// One vertex per system, in dictionary enumeration order; lineListIndicies holds indices
        /// into it, two per line.
        /// </summary>
        List<VertexPositionColor> pointList = new List<VertexPositionColor>();
        List<int> lineListIndicies = new List<int>();

        public UniverseEditingScreen()
        {
            
        }
        public override void Initialize()
        {
            RebEngine.RebEngine.myForm.XNAPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(XNAPanel_MouseClick);

            RebEngine.RebEngine.ApplyResolutionChange(RebEngine.RebEngine.myForm.XNAPanel.Width, RebEngine.RebEngine.myForm.XNAPanel.Height);

            // Camera at z = 5 looking at the origin, so points at z = 0 sit between the near plane
            // at 1 and the far plane at 1000.
            this.viewMatrix = Matrix.CreateLookAt(new Vector3(0, 0, 5), Vector3.Zero, Vector3.Up);

            // Left 0, right Width, bottom Height and top 0 put the origin at the top-left with Y
            // growing downward, matching window pixel coordinates.
            projectionMatrix = Matrix.CreateOrthographicOffCenter(0, RebEngine.RebEngine.Width,RebEngine.RebEngine.Height , 0, 1f, 1000.0f);

            vertexDeclaration = new VertexDeclaration(RebEngine.RebEngine.Device, VertexPositionColor.VertexElements);
            basicEffect = new BasicEffect(RebEngine.RebEngine.Device, null);
            basicEffect.VertexColorEnabled = true;

            worldMatrix = Matrix.Identity;

            basicEffect.World = this.worldMatrix;
            basicEffect.View = this.viewMatrix;
            basicEffect.Projection = this.projectionMatrix;

            RebEngine.RebEngine.Device.RenderState.PointSize = 10;

            foreach (var dPair in RebEngine.RebEngine.myForm.testUniverse.dUniverse)
            {
                // Vertex alpha is 100 of 255. The IndexOf lookups below must build the same
                // colour, because vertex equality compares colour as well as position.
                pointList.Add(new VertexPositionColor(new Vector3(dPair.Value.vPosition.X, dPair.Value.vPosition.Y, 0), new Color(Color.GhostWhite, 100)));
            }
            int iStart, iEnd;

            foreach (var dPair in RebEngine.RebEngine.myForm.testUniverse.dUniverse)
            {
                // Indices are found by value, so two systems at the same position both map to the
                // first one's vertex, and a neighbour key missing from the dictionary makes the
                // lookup throw.
                iStart = pointList.IndexOf(new VertexPositionColor(new Vector3(dPair.Value.vPosition.X, dPair.Value.vPosition.Y, 0), new Color(Color.GhostWhite, 100)));
                    
                foreach (int iNeighbour in dPair.Value.lNeighbours)
                {
                    iEnd = pointList.IndexOf(new VertexPositionColor(new Vector3(RebEngine.RebEngine.myForm.testUniverse.dUniverse[iNeighbour].vPosition.X, RebEngine.RebEngine.myForm.testUniverse.dUniverse[iNeighbour].vPosition.Y, 0), new Color(Color.GhostWhite, 100)));
                    lineListIndicies.Add(iStart);
                    lineListIndicies.Add(iEnd);
                }

            }
            // An empty universe has no points, and a buffer of size zero cannot be made.
            if (pointList.Count != 0)
            {
                vertexBuffer = new VertexBuffer(RebEngine.RebEngine.Device, VertexPositionColor.SizeInBytes * pointList.Count, BufferUsage.None);
                vertexBuffer.SetData<VertexPositionColor>(pointList.ToArray());
            }
        }

        /// <summary>
        /// The selection box reaches 15 pixels either side of the cursor on each axis, edges
        /// included. Every system inside it is selected in turn and the panel refreshed each time,
        /// so where systems overlap the last one enumerated stays selected.
        /// </summary>
        void XNAPanel_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                int x, y;
                x = e.Location.X;
                y = e.Location.Y;
                foreach(var dPair in RebEngine.RebEngine.myForm.testUniverse.dUniverse)
                {
                    if (x+15 >= dPair.Value.vPosition.X && dPair.Value.vPosition.X >= x - 15 && y + 15 >= dPair.Value.vPosition.Y && dPair.Value.vPosition.Y >= y - 15)
                    {
                        RebEngine.RebEngine.myForm.currentSelectedPlanet = dPair.Key;
                        RebEngine.RebEngine.myForm.UpdateSystemPanel();
                    }
                }

            }
            // Moves the selected system to the click point, and the lines follow on the next
            // Update. An empty universe has no selected system to move.
            if (e.Button == System.Windows.Forms.MouseButtons.Middle && RebEngine.RebEngine.myForm.testUniverse.dUniverse.ContainsKey(RebEngine.RebEngine.myForm.currentSelectedPlanet))
            {
                int x, y;
                x = e.Location.X;
                y = e.Location.Y;
                RebEngine.RebEngine.myForm.testUniverse.dUniverse[RebEngine.RebEngine.myForm.currentSelectedPlanet].vPosition = new Vector2(x, y);

            }
        }
        public override void LoadContent()
        {
            // Registers the texture that Draw fetches by the name planet, so Draw depends on this
            // having run.
            RebEngine.Managers.TextureManager.AddTexture("planet");
            base.LoadContent();
        }

        public override void UnloadContent()
        {
            base.UnloadContent();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            CameraManager.ActiveCamera.Update();

            // Both lists are rebuilt from scratch each frame, so moved systems and changed links
            // show at once. With an empty universe the lists stay empty and the previous buffer is
            // kept.
            pointList.Clear();
            lineListIndicies.Clear();
            if (RebEngine.RebEngine.myForm.testUniverse.dUniverse.Count != 0)
            {
                foreach (var dPair in RebEngine.RebEngine.myForm.testUniverse.dUniverse)
                {
                    pointList.Add(new VertexPositionColor(new Vector3(dPair.Value.vPosition.X, dPair.Value.vPosition.Y, 0), new Color(Color.GhostWhite, 100)));
                }
                int iStart, iEnd;

                foreach (var dPair in RebEngine.RebEngine.myForm.testUniverse.dUniverse)
                {
                    iStart = pointList.IndexOf(new VertexPositionColor(new Vector3(dPair.Value.vPosition.X, dPair.Value.vPosition.Y, 0), new Color(Color.GhostWhite, 100)));
                    
                    foreach (int iNeighbour in dPair.Value.lNeighbours)
                    {
                        iEnd = pointList.IndexOf(new VertexPositionColor(new Vector3(RebEngine.RebEngine.myForm.testUniverse.dUniverse[iNeighbour].vPosition.X, RebEngine.RebEngine.myForm.testUniverse.dUniverse[iNeighbour].vPosition.Y, 0), new Color(Color.GhostWhite, 100)));
                        lineListIndicies.Add(iStart);
                        lineListIndicies.Add(iEnd);
                    }

                }
                // The previous frame's buffer is released before it is replaced.
                if (vertexBuffer != null)
                    vertexBuffer.Dispose();
                // Buffer size is the vertex stride times the count, e.g. 10 systems take ten
                // VertexPositionColor strides.
                vertexBuffer = new VertexBuffer(RebEngine.RebEngine.Device, VertexPositionColor.SizeInBytes * pointList.Count, BufferUsage.None);
                vertexBuffer.SetData<VertexPositionColor>(pointList.ToArray());
            }

        }

        public override void Draw(GameTime gameTime)
        {
            RebEngine.RebEngine.Device.Clear(Color.Black);
            RebEngine.RebEngine.Device.VertexDeclaration = vertexDeclaration;

            basicEffect.Begin();
            foreach (EffectPass pass in basicEffect.CurrentTechnique.Passes)
            {
                pass.Begin();

                // Skips the call when there are no lines. The vertex count passed is the
                // dictionary size, which matches pointList because one vertex is added per entry;
                // LineList uses two indices per line, so 8 indices draw 4 lines.
                if (lineListIndicies.Count > 0)
                {
                    RebEngine.RebEngine.Device.DrawUserIndexedPrimitives<VertexPositionColor>(PrimitiveType.LineList, pointList.ToArray(), 0, RebEngine.RebEngine.myForm.testUniverse.dUniverse.Count, lineListIndicies.ToArray(), 0, lineListIndicies.Count / 2);
                }
                pass.End();
            }
            RebEngine.RebEngine.Device.RenderState.FillMode = FillMode.Solid;            
            basicEffect.End();

            ScreenManager.SpriteBatch.Begin();
            Rectangle drawRectangle;
            foreach (var dPair in RebEngine.RebEngine.myForm.testUniverse.dUniverse)
            {
                // A 12 by 12 rectangle offset by 6 on each axis centres the sprite on the system
                // position.
                drawRectangle = new Rectangle((int)(dPair.Value.vPosition.X) - 6, (int)(dPair.Value.vPosition.Y) - 6, 12, 12);
                ScreenManager.SpriteBatch.Draw(RebEngine.Managers.TextureManager.GetTexture("planet").BaseTexture as Texture2D,
                       drawRectangle, Color.White);

                // The name is drawn at 0.3 scale, 10 pixels below the centre, shifted left by an
                // eighth of its unscaled measured width.
                ScreenManager.SpriteBatch.DrawString(ScreenManager.Font, dPair.Value.sName, new Vector2(dPair.Value.vPosition.X - ScreenManager.Font.MeasureString(dPair.Value.sName).X / 8, (int)(dPair.Value.vPosition.Y) + 10), Color.White, 0, Vector2.Zero, new Vector2(0.3f, 0.3f), SpriteEffects.None, 0);
            }
            ScreenManager.SpriteBatch.End();
            base.Draw(gameTime);
        }

    }
}
