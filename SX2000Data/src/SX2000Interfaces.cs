/*
 * Declares the contracts between setting data and drawing. IUnitData holds a unit's settings along
 * with its editing and invalid-value flags. IUnitDraw wraps one IUnitData through Data for drawing
 * and connection checks. IModuleDraw draws a module whose image size depends on DrawMode.
 */
using System.Drawing;

namespace SX2000Data
{
    // ユニットデータ インターフェース (SX2000AI, SX2000AO, SX2000CI, SX2000CO, SX2000SP, RMSeries)
    public interface IUnitData
    {
        EnumUnit Code { get; }
        EnumUnitKind Kind { get; }
        string Name { get; }
        byte ID { get; set; }
        ConnectUnit Connect { get; set; }
        bool Enabled { get; set; }
        bool Editing { get; set; }
        bool InvalidValue { get; set; }
        void SetDefault();
        IUnitData Clone();
    }

    // ユニット描画 インターフェース (UnitDrawBase and its derived classes)
    public interface IUnitDraw
    {
        EnumUnit Code { get; }
        string DispName { get; }
        string ConnectDispName { get; }
        Point Location { get; set; }
        Size ImageSize { get; }
        Rectangle Rect { get; }
        Rectangle ConnectRect { get; }
        IUnitData Data { get; set; }
        void Draw(Graphics gr, DrawMode mode);
        /// <summary>
        /// SX2000AODraw.Clone follows this pattern: the drawing is copied and its data replaced
        /// with a clone of that data.
        /// </summary>
        IUnitDraw Clone();
        bool CanConnect(EnumUnit code);
    }

    // モジュール描画 インターフェース (ModuleDrawBase and its derived classes)
    public interface IModuleDraw
    {
        EnumModule Code { get; }
        string Name { get; }
        string DispName { get; }
        Point Location { get; set; }
        void Draw(Graphics gr, DrawMode mode);
        Size GetImageSize(DrawMode mode);
        bool CanConnect(EnumUnit code);
        IModuleDraw Clone();
    }
}
