namespace DRAVEVIO.DTM500.Library { }
