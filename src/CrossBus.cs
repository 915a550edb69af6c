/*
 * Runs a two-lane dodging game on an integer grid: a 4x4 car shape is drawn for up to two oncoming
 * cars and for the player near the bottom, and the player switches lanes with Left and Right. Each
 * time run_stamp fires in Update, move redraws the board in the order updateMap, updatePlayer,
 * updateCacheMap and then advances _highway. Advancing _highway both scrolls the roadside pattern
 * and moves every car down one row. updateScore then retires cars that have gone far enough, and
 * buildBus spawns the next one. A collision found while drawing the player sets _gameover, which
 * Update handles on its next call.
 */
using UnityEngine;
using System;

class CrossBus : MoldBase
{
    //车道位置0 or 1, 车道的高度
    private int[,] _pos = new int[2, 2] { { -1, -1 }, { -1, -1 } };
    //玩家的状态 0 左边 1 右边
    private int _px;
    //车辆的样式
    private int[] _bus = new int[16] {
        0,1,0,0,
        1,1,1,0,
        0,1,0,0,
        1,0,1,0 };
    /// <summary>
    /// Fixed top row of the player's shape, which spans rows 16 to 19.
    /// </summary>
    private int _py = 16;
    private bool _first;
    private bool _gameover;
    private int _showAction;
    /// <summary>
    /// Tick counter that grows by one per move and drives both the scrolling and the car positions.
    /// </summary>
    private int _highway = 1;
    private System.Random ra = new System.Random();

    //地图的宽和高，主要是地图的坐标系是按变换的
    public CrossBus(int level, int speed, int width, int height) : base(moldType.diamonds)
    {
        this._level = level;
        this._speed = speed;
        this.Width = width;
        this.Height = height;
        this.vmap = new int[height, width];
        // Both bounds shrink as speed grows, e.g. speed 5 gives 0.26 and 0.06.
        this._run_max = 0.31f - speed * 0.01f;
        this._run_min = 0.11f - speed * 0.01f;
        this._run_val = 0.02f;
    }
    public override void PauseOrStart()
    {
        if (!this._first)
        {
            // Random.Next treats its upper bound as exclusive, so this yields 0 and the first car
            // starts in lane 0. Mark 4 with _highway at 1 puts its top row at -3, so only its
            // bottom row shows at first.
            this._pos[0, 0] = ra.Next(0, 1);
            this._pos[0, 1] = 4;
            this._first = true;
        }

        this._stop = !_stop;
        this.StartOrStop(this._stop);
        if (this.scoreFun != null)
        {
            this.scoreFun(this._score, 0);
        }

    }
    public override void Left(bool state)
    {
        if (this._stop)
        {
            return;
        }
        if (Singleton<PlayManager>.Instance.PlayClickSound != null)
        {
            Singleton<PlayManager>.Instance.PlayClickSound(this._type);
        }
        // Redrawing at once runs the collision check between ticks as well.
        if (this._px == 1)
        {
            this._px = 0;
            this.updateMap();
            this.updatePlayer();
            this.updateCacheMap();
        }
    }
    public override void Right(bool state)
    {
        if (this._stop)
        {
            return;
        }
        if (Singleton<PlayManager>.Instance.PlayClickSound != null)
        {
            Singleton<PlayManager>.Instance.PlayClickSound(this._type);
        }
        if (this._px == 0)
        {
            this._px = 1;
            this.updateMap();
            this.updatePlayer();
            this.updateCacheMap();
        }
    }
    public override void Top(bool state)
    {
    }
    public override void Bottom(bool state)
    {
    }
    public override void Rotate(bool state)
    {
    }
    public override void Reset()
    {
    }
    public override void Update()
    {
        // Counts _showAction down by one each time hearten_stamp fires and passes the new value to
        // ShowHearten.
        if (this._showAction > 0)
        {
            if (Singleton<PlayManager>.Instance.ShowHearten != null)
            {
                if (this.hearten_stamp())
                {
                    Singleton<PlayManager>.Instance.ShowHearten(this._showAction -= 1, new Color());
                }
            }
        }
        // The flag is set by updatePlayer; here play stops, then the end sound and the ad request
        // follow.
        if (this._gameover)
        {
            this.StartOrStop(true);
            Debug.LogError("GameOver.");
            this.GameOver();
            if (Singleton<PlayManager>.Instance.PlayGameOverSound != null)
            {
                Singleton<PlayManager>.Instance.PlayGameOverSound(moldType.empty);
            }
            SDKManager.GetInstance().RequestAds();
        }
        if (this.run_stamp())
        {
            this.move();
            this.updateScore();
            this.buildBus();
        }
    }

    public override void GameOverShow()
    {
    }
    /// <summary>
    /// 向前运动一格
    /// </summary>
    private void move()
    {
        try
        {
            this.updateMap();
            this.updatePlayer();
            this.updateCacheMap();
            this._highway++;
        }
        catch (Exception)
        {
            throw;
        }
    }
    /// <summary>
    /// 构建地图
    /// </summary>
    private void updateMap()
    {
        Array.Clear(this.vmap, 0, 200);
        int t = 0;
        // Roadside rows are drawn top-down with g running from _highway down to the greater of
        // _highway - height and 0, exclusive; e.g. _highway 5 fills rows 0 to 4 with g 5, 4, 3, 2,
        // 1.
        int h = this._highway - this.height;
        int g = this._highway;
        if (h < 0)
        {
            h = 0;
        }
        for (; h < g; g--)
        {
            // Columns 0 and 9 form the road edges and are empty whenever g is a multiple of 3, so
            // the gaps seem to scroll down as _highway grows.
            this.vmap[t, 0] = this.vmap[t, 9] = (g % 3 == 0 ? 0 : 1);
            t++;
        }
        t = 0;
        for (; t < 2; t++)
        {
            if (this._pos[t, 0] >= 0)
            {
                int px = this._pos[t, 0] * 4 + 2; // 0 or 1 => 2 or 6
                int pj = 0;
                // nx is the car's top row; it is 0 at spawn and grows by one per tick.
                int nx = this._highway - this._pos[t, 1];
                int i = 0;
                for (int m = 0; m < 16; m++)
                {
                    // Lane 0 covers columns 2 to 5; lane 1 would start at 6 and is shifted left by
                    // one, so it covers 5 to 8.
                    pj = px + m % 4;
                    i = nx + m / 4;
                    if (pj > 5) // area
                    {
                        pj = pj - 1;
                    }
                    // Rows off the board are skipped, so a car enters and leaves partly visible;
                    // the shape's zero cells are written too and clear whatever lies under them.
                    if (i >= this.height || i < 0)
                    {
                        continue;
                    }
                    this.vmap[i, pj] = this._bus[m];
                }
            }
        }
    }
    /// <summary>
    /// 更新玩家位置
    /// </summary>
    private void updatePlayer()
    {
        // Lane 1 starts at column 5 and lane 0 is forced to column 2, which matches the car
        // columns in updateMap.
        int x = this._px * 4 + 1;
        int y = 0;
        int z = this._py;//如果参数传进来会导致方块刷新的时候不按原来的设定，故采用调度器的模式
        int b = 0;
        if (this._px == 0)
        {
            x = 2;
        }
        for (int i = 0; i < 16; i++)
        {
            y = x + i % 4;
            b = z + i / 4;
            if (b >= this.height || b < 0)
            {
                continue;
            }
            // This relies on updateMap having drawn the cars first: a filled shape cell over a
            // filled board cell means game over. Only filled cells are written here, unlike for
            // cars.
            if (this.vmap[b, y] == 1 && this._bus[i] == 1)
            {
                this._gameover = true;
            }
            if (this._bus[i] == 1)
            {
                this.vmap[b, y] = 1;
            }
        }
    }
    /// <summary>
    /// 建造车
    /// </summary>
    private void buildBus()
    {
        // Spawning is considered only while at least one slot is empty.
        bool full = true;
        for (int t = 0; t < 2; t++)
        {
            if (this._pos[t, 1] < 0)
            {
                full = false;
                break;
            }
        }
        if (full)
        {
            return;
        }
        for (int i = 0; i < 10; i++)
        {
            int b = i % 2;
            // The other slot gets a new car once a car has moved more than 10 rows; e.g. mark 4 at
            // _highway 15 gives 11, so the other slot gets a random lane and mark 15. Later passes
            // see a gap of 0 and change nothing.
            if (this._pos[b, 1] > 0 && (this._highway - this._pos[b, 1]) > 10)
            {
                int x = (i + 1) % 2;
                this._pos[x, 0] = ra.Next(0, 2);
                this._pos[x, 1] = this._highway;
            }
        }
    }
    /// <summary>
    /// 更新分数
    /// </summary>
    private void updateScore()
    {
        for (int i = 0; i < 2; i++)
        {
            // A car more than 20 rows past its spawn is cleared and scores 100; the break credits
            // at most one car per tick.
            if (this._pos[i, 1] > 0 && (this._highway - this._pos[i, 1]) > 20)
            {
                this._pos[i, 0] = -1;
                this._pos[i, 1] = -1;
                this._score += 100;
                if (this.scoreFun != null)
                {
                    this.scoreFun(this._score, 0);
                }
                // Every 2400 points, i.e. 24 cars, raises the level and starts a 12-step countdown
                // that Update shows.
                if (this._score % 2400 == 0 && this._score > 0)
                {
                    this.runLevelUp(2400);
                    this._showAction = 12;
                }
                break;
            }
        }
    }
    protected void updateCacheMap()
    {
        // Flattens vmap row by row into a fresh array, so cell [1, 0] lands at index Width, and
        // hands it to sceneFun.
        this.mapCache = new int[this.Height * this.Width];
        int c = 0;
        int l0 = this.vmap.GetLength(0);
        int l1 = this.vmap.GetLength(1);
        for (int i = 0; i < l0; i++)
        {
            for (int j = 0; j < l1; j++)
            {
                this.mapCache[c] = this.vmap[i, j];
                c++;
            }
        }
        if (this.sceneFun != null)
        {
            this.sceneFun(this.mapCache);
        }
    }
}
