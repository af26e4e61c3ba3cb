// Stand-in for the XNA Framework 3.1 game loop (Microsoft.Xna.Framework): Game, its components,
// game time, the graphics device manager and the power status, as the program calls them.
// Frames run at a fixed step; input comes from the Host.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace Microsoft.Xna.Framework
{
    public class GameTime
    {
        public GameTime(TimeSpan elapsed, TimeSpan total)
        {
            ElapsedGameTime = elapsed;
            // ElapsedRealTime is the fixed step in this stub, not the measured wall-clock time
            // that XNA reports.
            ElapsedRealTime = elapsed;
            TotalGameTime = total;
        }

        public TimeSpan ElapsedGameTime { get; private set; }
        public TimeSpan ElapsedRealTime { get; private set; }
        public TimeSpan TotalGameTime { get; private set; }
    }

    public class GameServiceContainer : IServiceProvider
    {
        readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public void AddService(Type type, object provider) { services[type] = provider; }

        public object GetService(Type serviceType)
        {
            object service;
            return services.TryGetValue(serviceType, out service) ? service : null;
        }
    }

    public class GameComponentCollection : List<GameComponent>
    {
    }

    public class GameComponent : IDisposable
    {
        public GameComponent(Game game)
        {
            Game = game;
        }

        public Game Game { get; private set; }

        public virtual void Initialize() { }
        public virtual void Update(GameTime gameTime) { }
        public void Dispose() { }
    }

    public class DrawableGameComponent : GameComponent
    {
        public DrawableGameComponent(Game game) : base(game)
        {
            Visible = true;
        }

        public bool Visible { get; set; }

        public GraphicsDevice GraphicsDevice { get { return Game.GraphicsDevice; } }

        public override void Initialize()
        {
            base.Initialize();
            LoadContent();
        }

        protected virtual void LoadContent() { }
        protected virtual void UnloadContent() { }
        public virtual void Draw(GameTime gameTime) { }
    }

    public class GraphicsDeviceManager
    {
        readonly Game game;

        public GraphicsDeviceManager(Game game)
        {
            this.game = game;
            game.graphicsManager = this;
            PreferredBackBufferWidth = 240;
            PreferredBackBufferHeight = 320;
        }

        public int PreferredBackBufferWidth { get; set; }
        public int PreferredBackBufferHeight { get; set; }

        public GraphicsDevice GraphicsDevice { get { return game.GraphicsDevice; } }

        public void ApplyChanges()
        {
            if (game.GraphicsDevice != null)
                game.GraphicsDevice.SetBackBuffer(PreferredBackBufferWidth, PreferredBackBufferHeight);
        }
    }

    public class Game : IDisposable
    {
        internal GraphicsDeviceManager graphicsManager;
        bool exiting;
        TimeSpan total = TimeSpan.Zero;

        public Game()
        {
            Components = new GameComponentCollection();
            Services = new GameServiceContainer();
            Content = new ContentManager(Services);
            TargetElapsedTime = TimeSpan.FromTicks(333333);
        }

        public GameComponentCollection Components { get; private set; }
        public GameServiceContainer Services { get; private set; }
        public ContentManager Content { get; private set; }
        public GraphicsDevice GraphicsDevice { get; private set; }
        public TimeSpan TargetElapsedTime { get; set; }

        /// <summary>
        /// False while the system guide is shown.
        /// </summary>
        public bool IsActive { get { return !Host.GuideVisible; } }

        public void Run()
        {
            GraphicsDevice = new GraphicsDevice(graphicsManager == null ? 240 : graphicsManager.PreferredBackBufferWidth,
                graphicsManager == null ? 320 : graphicsManager.PreferredBackBufferHeight);
            Services.AddService(typeof(GraphicsDevice), GraphicsDevice);
            Initialize();
            var clock = Stopwatch.StartNew();
            while (!exiting && Host.NextFrame())
            {
                total += TargetElapsedTime;
                var time = new GameTime(TargetElapsedTime, total);
                Host.BeginFrame();
                MediaPlayer.Advance(TargetElapsedTime);
                Update(time);
                Draw(time);
                Host.EndFrame();
                // Only an interactive host waits for real time; otherwise frames run back to back,
                // whereas XNA's fixed-step loop paces every frame.
                if (Host.Interactive)
                {
                    var wait = total - clock.Elapsed;
                    if (wait > TimeSpan.Zero) Thread.Sleep(wait);
                }
            }
            UnloadContent();
        }

        public void Exit() { exiting = true; }

        /// <summary>
        /// Does nothing here, because this loop never falls behind and catches up, so XNA's reset
        /// of accumulated time has nothing to act on.
        /// </summary>
        public void ResetElapsedTime() { }

        protected virtual void Initialize()
        {
            // Components added while initializing are initialized too.
            for (int i = 0; i < Components.Count; i++)
                Components[i].Initialize();
            LoadContent();
        }

        protected virtual void LoadContent() { }
        protected virtual void UnloadContent() { }

        protected virtual void Update(GameTime gameTime)
        {
            // Every component is updated in list order. XNA skips components whose Enabled is
            // false and sorts them by UpdateOrder, and this stub has neither.
            foreach (GameComponent component in Components.ToArray())
                component.Update(gameTime);
        }

        protected virtual void Draw(GameTime gameTime)
        {
            foreach (GameComponent component in Components.ToArray())
            {
                var drawable = component as DrawableGameComponent;
                if (drawable != null && drawable.Visible)
                    drawable.Draw(gameTime);
            }
        }

        public void Dispose() { }
    }

    [Flags]
    public enum BatteryChargeStatus
    {
        High = 1,
        Low = 2,
        Critical = 4,
        Charging = 8
    }

    /// <summary>
    /// Follows the `battery` and `charging` commands; the device starts full and unplugged.
    /// </summary>
    public static class PowerStatus
    {
        public static int? BatteryLifePercent { get { return Host.BatteryPercent; } }

        public static BatteryChargeStatus BatteryChargeStatus
        {
            get
            {
                BatteryChargeStatus status = 0;
                if (Host.BatteryPercent > 66) status |= BatteryChargeStatus.High;
                if (Host.BatteryPercent < 33) status |= BatteryChargeStatus.Low;
                if (Host.BatteryPercent < 5) status |= BatteryChargeStatus.Critical;
                if (Host.Charging) status |= BatteryChargeStatus.Charging;
                return status;
            }
        }
    }
}
