namespace Obrefen.CWW.CWWLib.Reporting.Graphs.Data
{
    using Obrefen.CWW.CWWLib;
    using System;
    using System.Data;

    internal class DataTransform
    {
        /// <summary>
        /// Reads each row as one slice per non-null column: the column name, looked up in the
        /// metadata, becomes the label and the value becomes the size.
        /// </summary>
        public static Graph PieChartSimpleTransform(IDataReader graphData, MetaTags metaTags)
        {
            Graph graphItem = new Graph();

            // The reader is disposed here, so callers must not use it after the call.
            using (graphData)
            {
                //Setup the GraphItem
                graphItem.Title = metaTags["title"];

                //Setup the Graph
                GraphItem dataItem = new GraphItem();
                graphItem.GraphItems.Add(dataItem);

                while (graphData.Read())
                {
                    for (int i = 0; i < graphData.FieldCount; i++)
                    {
                        if (!(graphData.IsDBNull(i)))
                        {
                            GraphItemPoint point = new GraphItemPoint();
                            // Values go through Int64, so fractions are cut off before being
                            // stored in the double Y; for example 2.7 becomes 3 by Convert
                            // rounding.
                            point.Y = Convert.ToInt64(graphData.GetValue(i));
                            point.XTitle = metaTags[graphData.GetName(i)];
                            dataItem.Points.Add(point);
                        }
                    }
                }
            }
            return graphItem;
        }

        /// <summary>
        /// Expects two columns: column 0 holds the label key and column 1 holds a value that can be
        /// converted to Int64.
        /// </summary>
        public static Graph PieChartTextLabelTransform(IDataReader graphData, MetaTags metaTags)
        {
            Graph graphItem = new Graph();

            using (graphData)
            {
                //Setup the GraphItem
                graphItem.Title = metaTags["title"];

                //Setup the Graph
                GraphItem dataItem = new GraphItem();
                graphItem.GraphItems.Add(dataItem);
                while (graphData.Read())
                {
                    GraphItemPoint point = new GraphItemPoint();
                    point.XTitle = metaTags[graphData.GetValue(0).ToString()];
                    point.Y = Convert.ToInt64(graphData.GetValue(1));
                    dataItem.Points.Add(point);
                }
            }
            return graphItem;
        }

        /// <summary>
        /// Column 0 is the category label; columns 1 to n each become one series, so series index =
        /// column - 1.
        /// </summary>
        public static Graph BarLineChartTextLabelTransform(IDataReader graphData, MetaTags metaTags)
        {
            Graph graphItem = new Graph();

            using (graphData)
            {
                //Setup the GraphItem
                graphItem.Title = metaTags["title"];
                graphItem.YAxisLabel = metaTags["yaxis"];
                //get all columns
                //Create a line for each column
                for (int i = 1; i < graphData.FieldCount; i++)
                {
                    GraphItem dataItem = new GraphItem();
                    dataItem.Name = metaTags[graphData.GetName(i)];
                    graphItem.GraphItems.Add(dataItem);
                }

                while (graphData.Read())
                {
                    for (int i = 1; i < graphData.FieldCount; i++)
                    {
                        GraphItemPoint point = new GraphItemPoint();
                        point.XTitle = metaTags[graphData.GetValue(0).ToString()];
                        // A DBNull value throws InvalidCastException here; unlike the date
                        // transform, nothing catches it.
                        point.Y = Convert.ToDouble(graphData.GetValue(i));
                        graphItem.GraphItems[i - 1].Points.Add(point);
                    }
                }
            }
            return graphItem;
        }


        /// <summary>
        /// This function will setup the graph to display each printer on its own graph layer
        /// </summary>
        public static Graph BarLineChartDateAxisTransform(IDataReader graphData, MetaTags metaTags)
        {
            Graph graphItem = new Graph();
            // Columns 0 and 1 are not plotted; column 0 must hold a DateTime, and columns from 2
            // on are the series.
            string resourceKey = "xaxis_date";

            //Setup the GraphItem
            graphItem.Title = metaTags["title"];
            // A metadata key that is missing returns the key itself, so the axis would read
            // "xaxis_date".
            graphItem.XAxisLabel = metaTags[resourceKey];
            graphItem.YAxisLabel = metaTags["yaxis"];

            // The series are built from the first result set's columns, and every later result set
            // must have the same column layout.
            using (graphData)
            {
                // Get all the columns after column 2, since the first two columns are not graph data
                for (int i = 2; i < graphData.FieldCount; i++)
                {
                    // Create a graph item (line) for each group item
                    GraphItem dataItem = new GraphItem();
                    dataItem.Name = metaTags[graphData.GetName(i)];
                    graphItem.GraphItems.Add(dataItem);
                }

                if (graphData.Read())
                {
                    UpdateGraphItemPoints(graphData, graphItem);
                }

                // Only the first row of each later result set is read; any further rows in it are
                // skipped.
                while (graphData.NextResult())
                {
                    // Nest the results into each printer data set
                    if (graphData.Read())
                    {
                        UpdateGraphItemPoints(graphData, graphItem);
                    }
                }
            }
            return graphItem;
        }

        private static void UpdateGraphItemPoints(IDataReader reader, Graph graph)
        {
            for (int i = 0; i < graph.GraphItems.Count; i++)
            {
                GraphItemPoint point = new GraphItemPoint();
                // X is stored as an OLE Automation date; for example 2000-01-01 becomes 36526.0.
                point.X = ((DateTime)reader.GetValue(0)).ToOADate();
                try
                {
                    point.Y = Convert.ToDouble(reader.GetValue(i + 2));
                }
                catch (InvalidCastException)
                {
                    // A DBNull value becomes 0 so that every series keeps one point for each date.
                    point.Y = 0.0;
                }
                graph.GraphItems[i].Points.Add(point);

            }
        }
    }
}
