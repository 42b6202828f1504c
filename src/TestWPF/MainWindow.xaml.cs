/*
 * Draws a random row of rounded grey cards, each with two green circles on its side edges at
 * random heights, and wires the circles into one chain with green lines. Generate rebuilds the
 * whole canvas each time it runs, and the constructor runs it once so a layout shows at start.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace TestWPF {
	public partial class MainWindow : Window {
		public MainWindow() {
			InitializeComponent();
			// Generate reads neither argument, so nulls are fine here.
			Generate(null, null);
		}

		private void Generate(object sender, RoutedEventArgs e) {
			// Clears every child but the first, so earlier cards and lines don't pile up.
			Canv.Children.RemoveRange(1, Canv.Children.Count - 1);

			Rectangle r;
			Ellipse el;

			int elDiam = 18;

			List<(double x, double y)> elems = new List<(double x, double y)>();


			System.Random rand = new System.Random();

			int elementLeft = 57;

			for (int i = 0; i < rand.Next(3, 7); i++) {
				r = new Rectangle() {
					Width = 121,
					Height = 162,
					Stroke = (SolidColorBrush)new BrushConverter().ConvertFrom("#adadad"),
					StrokeThickness = 2,
					RadiusX = 10,
					RadiusY = 10
				};
				Canv.Children.Add(r);

				Canvas.SetLeft(r, elementLeft);

				int left = elementLeft;
				int right = left + (int)r.Width;

				int top = 0;
				int bottom = (int)r.Height;

				for (int j = 0; j < 2; j++) {
					el = new Ellipse() {
						Width = elDiam,
						Height = elDiam,
						Stroke = (SolidColorBrush)new BrushConverter().ConvertFrom("#4a7537"),
						StrokeThickness = 2
					};
					Canv.Children.Add(el);

					// Centres each circle on its card's left or right edge, one pixel inward; for
					// the first card, 58 - 9 = 49.
					double xPos = j == 0 ? left + 1 : right - 1;
					xPos -= (elDiam / 2f);
					// The upper bound of Next is exclusive, so the +1 keeps the circle 15 px clear
					// of both card ends: top from 15 to 129.
					double yPos = rand.Next(top + 15, bottom - 15 - (int)el.Height + 1);

					Canvas.SetLeft(el, xPos);
					Canvas.SetTop(el, yPos);

					elems.Add((xPos, yPos));
				}

				// The next card starts 57 px to the right; the second lands at 57 + 121 + 57 =
				// 235.
				elementLeft += (int)r.Width + 57;
			}


			// Lead-in from the canvas's left side to the first circle's centre height.
			Line l = new Line() {
				Width = 1125,
				Height = 450,
				StrokeThickness = 2,
				Stroke = (SolidColorBrush)new BrushConverter().ConvertFrom("#4a7537"),
				X1 = 0,
				Y1 = elems[0].y + elDiam / 2f,
				X2 = elems[0].x,
				Y2 = elems[0].y + elDiam / 2f
			};
			Canv.Children.Add(l);

			l = new Line() {
				Width = 1125,
				Height = 450,
				StrokeThickness = 2,
				Stroke = (SolidColorBrush)new BrushConverter().ConvertFrom("#4a7537"),
				X1 = elems[elems.Count - 1].x + elDiam,
				Y1 = elems[elems.Count - 1].y + elDiam / 2f,
				X2 = 1125,
				Y2 = elems[elems.Count - 1].y + elDiam / 2f
			};
			Canv.Children.Add(l);

			// Each pass links the right circle of one card (odd i) to the left circle of the next.
			for (int i = 1; i < elems.Count - 1; i += 2) {
				int xOffset = rand.Next(10, 31);
				// The edge gap is 57 + 1 + 1 - 18 = 41, so the two stubs meet at one x.
				int nextXOffset = 41 - xOffset;

				l = new Line() {
					Width = 1125,
					Height = 450,
					StrokeThickness = 2,
					Stroke = (SolidColorBrush)new BrushConverter().ConvertFrom("#4a7537"),
					X1 = elems[i].x + elDiam,
					Y1 = elems[i].y + elDiam / 2f,
					X2 = elems[i].x + elDiam + xOffset,
					Y2 = elems[i].y + elDiam / 2f
				};
				Canv.Children.Add(l);

				l = new Line() {
					Width = 1125,
					Height = 450,
					StrokeThickness = 2,
					Stroke = (SolidColorBrush)new BrushConverter().ConvertFrom("#4a7537"),
					X1 = elems[i + 1].x - nextXOffset,
					Y1 = elems[i + 1].y + elDiam / 2f,
					X2 = elems[i + 1].x,
					Y2 = elems[i + 1].y + elDiam / 2f
				};
				Canv.Children.Add(l);

				double firstElCenterY = elems[i].y + elDiam / 2f;
				double secondElCenterY = elems[i + 1].y + elDiam / 2f;

				// Each end of the vertical line then reaches 1 px past a centre, covering the
				// corners where the stubs join.
				int dir = firstElCenterY > secondElCenterY ? -1 : 1;

				l = new Line() {
					Width = 1125,
					Height = 450,
					StrokeThickness = 2,
					Stroke = (SolidColorBrush)new BrushConverter().ConvertFrom("#4a7537"),
					X1 = elems[i].x + elDiam + xOffset,
					Y1 = firstElCenterY - dir,
					X2 = elems[i].x + elDiam + xOffset,
					Y2 = secondElCenterY + dir
				};
				Canv.Children.Add(l);
			}
		}
	}
}
